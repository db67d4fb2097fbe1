/*
 * Slides the drawing panel up or down by playing ac_muve forward to show and in reverse to hide,
 * about 0.67 seconds each way. x and z are held at 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_PanelCanvasDrawing : MonoBehaviour {

    [SerializeField]
    RectTransform mt_trans;
    [SerializeField]
    AnimationCurve ac_muve;

    //активировать панель
    public void f_ActivPanel()
    {
        // Stops an unfinished hide so only the show writes the position.
        StopAllCoroutines();
        StartCoroutine("IEActivPanel");
    }

    //диактивировать панель
    public void f_DiactivPanel()
    {
        StopAllCoroutines();
        // Any running show is cancelled, and the hide restarts from the curve's end value.
        StartCoroutine("IEDiactivPanel");
    }

    IEnumerator IEActivPanel()
    {
        float _step = 0;

        while (_step < 1)
        {
            // At 1.5 units per second the move lasts about 0.67 seconds.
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
