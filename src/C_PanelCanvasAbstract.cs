/*
 * Slides a UI panel vertically by sampling ac_muve: showing plays the curve from step 0 to 1, and
 * hiding plays it from 1 to 0. At 1.5 units per second each move takes about 0.67 seconds. x and z
 * are held at 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_PanelCanvasAbstract : MonoBehaviour {

    [SerializeField]
    RectTransform mt_trans;
    [SerializeField]
    AnimationCurve ac_muve;

    //активировать панель
    public void f_ActivPanel()
    {
        // Stops an unfinished hide so only the show moves the panel.
        StopAllCoroutines();
        StartCoroutine("IEActivPanel");
    }

    //диактивировать панель
    public void f_DiactivPanel()
    {
        StopAllCoroutines();
        // A hide always starts from the curve's end value, so interrupting a half-finished show
        // makes the panel jump to the fully shown position before sliding away.
        StartCoroutine("IEDiactivPanel");
    }

    IEnumerator IEActivPanel()
    {
        float _step = 0;

        while(_step < 1)
        {
            // 1 / 1.5 gives about 0.67 seconds per move.
            _step += 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }
    }

    IEnumerator IEDiactivPanel()
    {
        float _step = 1;

        while (_step > 0)
        {
            _step -= 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }
    }
}
