/*
 * Slides a right-side button along a two-key AnimationCurve, shown at x -0.15 and hidden at x 0.2,
 * mirroring the left-side buttons. A click plays sound 4 and a scale pulse, then asks the finger
 * controller to advance to its next step. Clicks are ignored while C_Variable.m_activButton is
 * false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_ButtonNext : MonoBehaviour {

    [SerializeField]
    AnimationCurve ac_muve;
    [SerializeField]
    Transform mt_trans;

    //активировать кнопку
    public void f_ActivButton()
    {
        StopCoroutine("IEMuve");
        // The show always begins at x 0.2, whatever the current position, and ends at -0.15.
        ac_muve.MoveKey(0, new Keyframe(0, 0.2f));
        ac_muve.MoveKey(1, new Keyframe(1, -0.15f));
        StartCoroutine("IEMuve");
    }

    //деактивировать кнопку
    public void f_DiactivButton()
    {
        StopCoroutine("IEMuve");
        // Starting the hide from the current x lets it take over smoothly from a show that is
        // still running.
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.x));
        ac_muve.MoveKey(1, new Keyframe(1, 0.2f));
        StartCoroutine("IEMuve");
    }

    //работа с кнопкой
    IEnumerator IEMuve()
    {
        float _step = 0;

        while (_step < 1)
        {
            // At one unit of step per second the slide finishes in about one second; z is forced
            // to 0.
            _step += 1 * Time.deltaTime;
            mt_trans.localPosition = new Vector3(ac_muve.Evaluate(_step), mt_trans.localPosition.y, 0);
            yield return null;
        }
    }

    void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activButton)
        {
            StartCoroutine("IEScale");
            C_SaundMananger.mc_this.f_Clik(4);
            C_MG_FingerController.mc_this.f_NextStep();
        }
    }

    public void f_RestartPos()
    {
        // Jumps to x 0.7, further right than the hidden slide position, keeping y and z.
        mt_trans.localPosition = new Vector3(0.7f, mt_trans.localPosition.y, mt_trans.localPosition.z);
    }

    IEnumerator IEScale()
    {
        // The scale pulse runs 1 → 0.9 → 1.1 → 1, about 0.4 seconds in total.
        float _step = 1;

        while (_step > 0.9f)
        {
            _step -= 1 * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }

        _step = 0.9f;

        while (_step < 1.1f)
        {
            _step += 1 * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }

        _step = 1.1f;
        while (_step > 1f)
        {
            _step -= 1 * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }
    }
}
