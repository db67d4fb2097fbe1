/*
 * Moves the colour panel between three heights, always starting from its current y by rewriting
 * curve key 0. The heights are a painting position from C_AnchorADS.f_GetOffset(113, 0, true), a
 * raised position 200 above it, and a hidden y of -760. The _activ flag keeps repeated
 * f_ActivPanel calls from restarting the raise. It also decides whether the scroll view sweeps
 * back to its start once a move ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class C_PanelCanvasColor : MonoBehaviour {

    [SerializeField]
    ScrollRect ms_scroll;
    [SerializeField]
    RectTransform mt_trans;
    [SerializeField]
    AnimationCurve ac_muve;

    bool _activ;

    // показать панель для рисования
    public void f_TargetPanel()
    {
        // Clearing the flag re-arms f_ActivPanel and stops this move from triggering the scroll
        // sweep. Only the move coroutine is stopped, so a sweep already running continues.
        _activ = false;
        StopCoroutine("IEActivPanel");
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.y));
        ac_muve.MoveKey(1, new Keyframe(1, C_AnchorADS.mc_this.f_GetOffset(113, 0, true)));
        StartCoroutine("IEActivPanel");
    }

    //активировать панель
    public void f_ActivPanel()
    {
        if(!_activ)
        {
            StopCoroutine("IEActivPanel");
            ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.y));
            // Raised 200 above the painting position that f_TargetPanel moves to, even from the
            // middle of that move.
            ac_muve.MoveKey(1, new Keyframe(1, C_AnchorADS.mc_this.f_GetOffset(113, 0, true) + 200));
            // The scroll jumps to 1 now, and IEScrolMuve slides it back to 0 after the raise
            // finishes.
            ms_scroll.normalizedPosition = new Vector2(1, 0);
            StartCoroutine("IEActivPanel");
            C_SaundMananger.mc_this.f_Saund(1);

            _activ = true;
        }
    }

    //диактивировать панель
    public void f_DiactivPanel()
    {
        _activ = false;
        // Stopping all coroutines also cancels a scroll sweep in progress.
        StopAllCoroutines();

        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.y));
        // The panel is hidden at y = -1160 + 400 = -760.
        ac_muve.MoveKey(1, new Keyframe(1, -1160 + 400));
        StartCoroutine("IEActivPanel");
    }

    IEnumerator IEScrolMuve()
    {
        // The sweep takes about 0.67 seconds at 1.5 units per second.
        float _step = 1;
        while(_step > 0)
        {
            _step -= 1.5f * Time.deltaTime;
            ms_scroll.normalizedPosition = new Vector2(_step, 0);
            yield return null;
        }
    }

    IEnumerator IEActivPanel()
    {
        float _step = 0;

        while(_step < 1)
        {
            _step += 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }

        //если активировали, то скролим панель до начала
        if(_activ)
        {
            StartCoroutine("IEScrolMuve");
        }
    }
}
