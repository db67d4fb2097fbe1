/*
 * Opens a UI panel in two phases. First it slides the panel along the curve to the C_AnchorADS
 * canvas offset, then it scrolls the ScrollRect from x 1 down to 0. Closing only slides the panel
 * back and leaves the scroll where it is.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class C_PanelCanvasOrnament : MonoBehaviour
{
    [SerializeField]
    ScrollRect ms_scroll;
    [SerializeField]
    RectTransform mt_trans;
    [SerializeField]
    AnimationCurve ac_muve;
    public void f_ActivPanel()
    {
        StopAllCoroutines();
        // Key 0 keeps its inspector value, so opening and closing share the same rest position.
        ac_muve.MoveKey(1, new Keyframe(1, C_AnchorADS.mc_this.f_GetOffset(113.0f, 0, true)));
        // Sets the content to x 1 before the panel appears, so the scroll phase always starts
        // there.
        ms_scroll.normalizedPosition = new Vector2(1.0f, 0);
        StartCoroutine("IEActivPanel");
    }

    public void f_DiactivPanel()
    {
        StopAllCoroutines();
        StartCoroutine("IEDiactivPanel");
    }

    IEnumerator IEActivPanel()
    {
        C_SaundMananger.mc_this.f_Saund(0);
        float _step = 0.0f;

        while (_step < 1)
        {
            _step += 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0,ac_muve.Evaluate(_step) , 0);
            yield return null;
        }

        // The scroll begins only after the slide ends; each phase takes about 0.67 s at 1.5 per
        // second.
        _step = 1.0f;
        while (_step > 0)
        {
            _step -= 1.5f * Time.deltaTime;
            ms_scroll.normalizedPosition = new Vector2(_step, 0);
            yield return null;
        }
    }

    /// <summary>
    /// Uses only the slide curve; the scroll position set while opening stays as it was.
    /// </summary>
    IEnumerator IEDiactivPanel()
    {
        float _step = 1.0f;

        while (_step > 0)
        {
            _step -= 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), 0);
            yield return null;
        }
    }
}
