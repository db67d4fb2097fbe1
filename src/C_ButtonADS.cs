/*
 * A sprite button that slides along local x on a two-key AnimationCurve. A click plays a
 * shrink-grow pulse, then toggles the shared offset in C_AnchorADS and tints the button red or
 * white. Clicks count only while C_Variable.mc_this.m_activButton is true and the object is
 * active. f_No_ADS hides or shows the whole button.
 */
using System.Collections;
using UnityEngine;

public class C_ButtonADS : MonoBehaviour
{
    [SerializeField]
    AnimationCurve ac_muve;
    [SerializeField]
    SpriteRenderer ms_spriteRen;
    [SerializeField]
    BoxCollider mc_collider;
    [SerializeField]
    Transform mt_trans;

    public void f_No_ADS(bool _activ)
    {
        // Passing true disables the renderer, the collider and the object together; false turns
        // all three back on.
        ms_spriteRen.enabled = !_activ;
        mc_collider.enabled = !_activ;
        gameObject.SetActive(!_activ);
    }

    public void f_ActivButton()
    {
        StopCoroutine("IEMuve");
        // Rewrites both curve keys so that IEMuve slides x from 0.2 to -0.55.
        ac_muve.MoveKey(0, new Keyframe(0, 0.2f));
        ac_muve.MoveKey(1, new Keyframe(1.0f, -0.55f));
        // Coroutines cannot run on an inactive object, so the slide is skipped while the button is
        // hidden.
        if (gameObject.activeSelf)
        {
            StartCoroutine("IEMuve");
        }
    }

    public void f_DiactivButton()
    {
        StopCoroutine("IEMuve");
        // Starting from the current x lets a reversal in mid-slide continue without a jump.
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.x));
        ac_muve.MoveKey(1, new Keyframe(1.0f, 0.2f));
        if (gameObject.activeSelf)
        {
            StartCoroutine("IEMuve");
        }
    }

    IEnumerator IEMuve()
    {
        float _step = 0;
        while (_step < 1.0f)
        {
            // _step grows by deltaTime, so a slide takes about one second at any frame rate; the
            // last frame may evaluate slightly past 1.
            _step += 1.0f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(ac_muve.Evaluate(_step), mt_trans.localPosition.y, 0);
            yield return null;
        }
    }

    private void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activButton)
        {
            if (gameObject.activeSelf)
            {
                StopCoroutine("IEScale");
                StartCoroutine("IEScale");
                C_SaundMananger.mc_this.f_Clik(2);
                print("No_ADS");
            }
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

        // Reached after the scale goes 1 → 0.9 → 1.1 → 1 at one unit per second, about 0.4 s.
        // f_SwitchOffset returns the new state: true means the 1% offset is now set, and the
        // button turns red.
        if(C_AnchorADS.mc_this.f_SwitchOffset())
        {
            GetComponent<SpriteRenderer>().color = Color.red;
        }
        else
        {
            GetComponent<SpriteRenderer>().color = Color.white;
        }
    }
}
