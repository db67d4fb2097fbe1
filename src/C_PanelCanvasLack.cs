/*
 * Slides a UI panel vertically along a curve whose end key comes from C_AnchorADS each time it
 * opens. Closing runs the same curve backwards. Both directions stop any running slide and play
 * sound 0.
 */
using System.Collections;
using UnityEngine;

public class C_PanelCanvasLack : MonoBehaviour
{
    [SerializeField]
    RectTransform mt_trans;
    [SerializeField]
    AnimationCurve ac_muve;
    public void f_ActivPanel()
    {
        StopAllCoroutines();
        // Only key 1 is rewritten; key 0 keeps its inspector value, which is where the panel
        // starts and where it returns on close.
        ac_muve.MoveKey(1, new Keyframe(1, C_AnchorADS.mc_this.f_GetOffset(113.0f, 0, true)));
        C_SaundMananger.mc_this.f_Saund(0);
        StartCoroutine("IEActivPanel");
    }

    public void f_DiactivPanel()
    {
        StopAllCoroutines();
        C_SaundMananger.mc_this.f_Saund(0);
        StartCoroutine("IEDiactivPanel");
    }

    IEnumerator IEActivPanel()
    {
        float _step = 0.0f;

        while(_step < 1)
        {
            // At 1.5 per second the slide lasts about 0.67 s.
            _step += 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }
    }

    IEnumerator IEDiactivPanel()
    {
        float _step = 1.0f;

        while (_step > 0)
        {
            // Evaluates from 1 down to 0, retracing the opening path; the last frame may evaluate
            // slightly below 0.
            _step -= 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }
    }
}
