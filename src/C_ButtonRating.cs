/*
 * A sprite button that slides x between 0.2 and -0.35. A click is accepted only while
 * C_Variable.mc_this.m_activButton is true. It restarts a pulse that plays click sound 2 and ends
 * by calling YManager.RateApp.
 */
using System.Collections;
using UnityEngine;

public class C_ButtonRating : MonoBehaviour
{
    [SerializeField]
    AnimationCurve ac_muve;
    [SerializeField]
    Transform mt_trans;
    public void f_ActivButton()
    {
        // Stopping first keeps a single slide in control of the position.
        StopCoroutine("IEMuve");
        ac_muve.MoveKey(0, new Keyframe(0, 0.2f));
        ac_muve.MoveKey(1, new Keyframe(1.0f, -0.35f));
        StartCoroutine("IEMuve");
    }

    public void f_DiactivButton()
    {
        StopCoroutine("IEMuve");
        // Uses the current x as the start key so an interrupted slide reverses smoothly.
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.x));
        ac_muve.MoveKey(1, new Keyframe(1.0f, 0.2f));
        StartCoroutine("IEMuve");
    }

    IEnumerator IEMuve()
    {
        float _step = 0;
        while (_step < 1.0f)
        {
            _step += 1.0f * Time.deltaTime;
            // The slide lasts about one second because _step rises by deltaTime per frame.
            mt_trans.localPosition = new Vector3(ac_muve.Evaluate(_step), mt_trans.localPosition.y, 0);
            yield return null;
        }
    }

    private void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activButton == true)
        {
            // A new click restarts the pulse from scale 1, and the cancelled run skips its RateApp
            // call.
            StopCoroutine("IEScale");
            StartCoroutine("IEScale");
        }

    }

    IEnumerator IEScale()
    {
        C_SaundMananger.mc_this.f_Clik(2);
        float _step = 1.0f;
        while (_step > 0.9f)
        {
            _step -= 1.0f * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }

        _step = 0.9f;
        while (_step < 1.1f)
        {
            _step += 1.0f * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }

        _step = 1.1f;
        while (_step > 1.0f)
        {
            _step -= 1.0f * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }
        // Called only after the full pulse, about 0.4 s.
        YManager.RateApp();
    }
}
