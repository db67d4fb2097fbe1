/*
 * Drives the same left-side slide as the back button: shown at x 0.15 and hidden at x -0.2, over
 * about one second. A click plays sound 3 and a scale pulse, then starts the game manager's
 * "IEDoneGame" coroutine. Clicks count only while C_Variable.m_activButton is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_ButtonHome : MonoBehaviour {

    [SerializeField]
    AnimationCurve ac_muve;
    [SerializeField]
    Transform mt_trans;

    //активировать кнопку
    public void f_ActivButton()
    {
        StopCoroutine("IEMuve");
        // Each show restarts from x -0.2; each hide starts from wherever the button is now.
        ac_muve.MoveKey(0, new Keyframe(0, -0.2f));
        ac_muve.MoveKey(1, new Keyframe(1, 0.15f));
        StartCoroutine("IEMuve");
    }

    //деактивировать кнопку
    public void f_DiactivButton()
    {
        StopCoroutine("IEMuve");
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.x));
        ac_muve.MoveKey(1, new Keyframe(1, -0.2f));
        StartCoroutine("IEMuve");
    }

    //работа с кнопкой
    IEnumerator IEMuve()
    {
        float _step = 0;

        while (_step < 1)
        {
            // With the step advancing by frame time, the slide lasts about one second, and z is
            // reset to 0 on every frame.
            _step += 1 * Time.deltaTime;
            mt_trans.localPosition = new Vector3(ac_muve.Evaluate(_step), mt_trans.localPosition.y, 0);
            yield return null;
        }
    }

    public void f_RestartPos()
    {
        // Places the button at x -0.7 at once, outside the range the slide uses.
        mt_trans.localPosition = new Vector3(-0.7f, mt_trans.localPosition.y, mt_trans.localPosition.z);
    }

    void OnMouseDown()
    {
        if(C_Variable.mc_this.m_activButton)
        {
            // Stopping before restarting means a quick second click restarts the pulse from scale
            // 1 instead of running two pulses against each other.
            StopCoroutine("IEScale");
            StartCoroutine("IEScale");
            C_SaundMananger.mc_this.f_Clik(3);
            C_GameMananger.mc_this.StartCoroutine("IEDoneGame");
        }
    }

    IEnumerator IEScale()
    {
        // The scale goes 1 → 0.9 → 1.1 → 1 at one unit per second, about 0.4 seconds.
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
