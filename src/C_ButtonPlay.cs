/*
 * A sprite button that slides along local y between 1.3 and -0.2 with x and z held at 0. A click,
 * while C_Variable.mc_this.m_activButton is true, starts a scale pulse. At the same moment it
 * plays click sound 0 and calls C_MG_Meny.mc_this.f_ClickButton. Unlike the side buttons, that
 * call does not wait for the pulse to end.
 */
using System.Collections;
using UnityEngine;

public class C_ButtonPlay : MonoBehaviour
{
    [SerializeField]
    AnimationCurve ac_muve;
    [SerializeField]
    Transform mt_trans;
    public void f_ActivButton()
    {
        StopCoroutine("IEMuve");
        // Slides in from y 1.3 down to -0.2 over about one second.
        ac_muve.MoveKey(0, new Keyframe(0, 1.3f));
        ac_muve.MoveKey(1, new Keyframe(1.0f, -0.2f));
        StartCoroutine("IEMuve");
    }

    public void f_DiactivButton()
    {
        StopCoroutine("IEMuve");
        // The start key is the current y, so closing during an opening reverses without a jump.
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.y));
        ac_muve.MoveKey(1, new Keyframe(1.0f, 1.3f));
        StartCoroutine("IEMuve");
    }

    IEnumerator IEMuve()
    {
        float _step = 0;
        while (_step < 1.0f)
        {
            _step += 1.0f * Time.deltaTime;
            // x and z are forced to 0 here, while the side buttons keep their y.
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }
    }

    private void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activButton)
        {
            // The pulse is only started; the sound and the menu call below run in the same frame.
            StartCoroutine("IEScale");
            C_SaundMananger.mc_this.f_Clik(0);

            C_MG_Meny.mc_this.f_ClickButton();
        }
    }

    IEnumerator IEScale()
    {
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
    }
}
