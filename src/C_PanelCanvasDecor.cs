/*
 * Shows the decor panel by sliding it up to the height from C_AnchorADS.f_GetOffset(113, 0, true).
 * It plays sound 0 as it starts and, once in place, sweeps its scroll view from 1 back to 0.
 * Hiding plays the same curve in reverse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class C_PanelCanvasDecor : MonoBehaviour {

    [SerializeField]
    ScrollRect ms_scroll;
    [SerializeField]
    RectTransform mt_trans;
    [SerializeField]
    AnimationCurve ac_muve;

    //активировать панель
    public void f_ActivPanel()
    {
        StopAllCoroutines();
        // Only key 1 is rewritten, so the show begins from the curve's fixed key-0 value rather
        // than from the current y.
        ac_muve.MoveKey(1, new Keyframe(1, C_AnchorADS.mc_this.f_GetOffset(113, 0, true)));
        // The scroll is reset before the slide so the sweep afterwards always runs from 1 to 0.
        ms_scroll.normalizedPosition = new Vector2(1, 0);
        StartCoroutine("IEActivPanel");
    }

    //диактивировать панель
    public void f_DiactivPanel()
    {
        StopAllCoroutines();
        StartCoroutine("IEDiactivPanel");
    }

    IEnumerator IEActivPanel()
    {
        C_SaundMananger.mc_this.f_Saund(0);
        float _step = 0;

        while(_step < 1)
        {
            _step += 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }

        // Each phase lasts about 0.67 seconds, so the full show takes about 1.3 seconds.
        _step = 1;

        while(_step > 0)
        {
            _step -= 1.5f * Time.deltaTime;
            ms_scroll.normalizedPosition = new Vector2(_step, 0);
            yield return null;
        }
    }

    IEnumerator IEDiactivPanel()
    {
        // Starting at step 1 makes an interrupted show jump to the fully shown position first.
        float _step = 1;

        while (_step > 0)
        {
            _step -= 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }
    }
}
