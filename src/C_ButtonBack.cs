/*
 * Slides a button horizontally along a two-key AnimationCurve, shown at x 0.15 and hidden at x
 * -0.2, over about one second. A click plays a short squeeze-and-bounce scale pulse and starts the
 * game manager's "IEReturnHend" coroutine. Clicks are ignored while the shared
 * C_Variable.m_activButton flag is false. Coroutines are started by name so that StopCoroutine
 * with the same string can cancel a running slide.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_ButtonBack : MonoBehaviour
{
    [SerializeField]
    AnimationCurve ac_muve;
    [SerializeField]
    Transform mt_trans;

    //активировать кнопку
    public void f_ActivButton()
    {
        // Cancels any slide in progress so two coroutines never write the position at once.
        StopCoroutine("IEMuve");
        // The show always starts from x -0.2, wherever the button currently is; the curve must
        // already have at least two keys for MoveKey to rewrite.
        ac_muve.MoveKey(0, new Keyframe(0, -0.2f));
        ac_muve.MoveKey(1, new Keyframe(1, 0.15f));
        StartCoroutine("IEMuve");
    }

    //деактивировать кнопку
    public void f_DiactivButton()
    {
        StopCoroutine("IEMuve");
        // The hide starts from the current x, so a hide called mid-show continues smoothly from
        // that point.
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.x));
        ac_muve.MoveKey(1, new Keyframe(1, -0.2f));
        StartCoroutine("IEMuve");
    }

    //работа с кнопкой
    IEnumerator IEMuve()
    {
        float _step = 0;

        while(_step < 1)
        {
            // The step advances by frame time, so the slide takes about one second; z is forced to
            // 0 on every frame.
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
            C_SaundMananger.mc_this.f_Clik(3);

            C_GameMananger.mc_this.StartCoroutine("IEReturnHend");
        }
    }

    public void f_RestartPos()
    {
        // Jumps straight to the off-screen x -0.7 with no animation, keeping y and z.
        mt_trans.localPosition = new Vector3(-0.7f, mt_trans.localPosition.y, mt_trans.localPosition.z);
    }

    IEnumerator IEScale()
    {
        // The scale dips from 1 to 0.9, rises to 1.1 and settles at 1, at one unit per second:
        // about 0.1 + 0.2 + 0.1 = 0.4 seconds in all.
        float _step = 1;

        while (_step > 0.9f)
        {
            _step -= 1 * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }

        // Snapping to the exact boundary drops the last frame's overshoot, so the next leg starts
        // at 0.9.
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
