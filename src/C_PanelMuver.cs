/*
 * Moves a world-space panel on y between -1.2 and the C_AnchorADS world offset, with z held at -3.
 * Opening and closing both rewrite the curve keys and reuse one coroutine.
 */
using System.Collections;
using UnityEngine;

public class C_PanelMuver : MonoBehaviour
{
    [SerializeField]
    AnimationCurve ac_muve;
    [SerializeField]
    Transform mt_trans;
    public void f_ActivPanel()
    {
        StopCoroutine("IEActivPanel");
        // Opening always snaps to -1.2 first, so the slide starts from the same place.
        mt_trans.localPosition = new Vector3(0, -1.2f, -3);
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.y));
        // The false flag returns the stored world y plus 0.2.
        ac_muve.MoveKey(1, new Keyframe(1, C_AnchorADS.mc_this.f_GetOffset(113.0f, 0, false)));
        StartCoroutine("IEActivPanel");
    }

    public void f_DiactivPanel()
    {
        StopCoroutine("IEActivPanel");

        // Closing starts from the current y, so interrupting an opening reverses smoothly.
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.y));
        ac_muve.MoveKey(1, new Keyframe(1, -1.2f));

        StartCoroutine("IEActivPanel");
    }

    IEnumerator IEActivPanel()
    {
        // Sound 0 plays on both opening and closing because both run this coroutine.
        C_SaundMananger.mc_this.f_Saund(0);
        float _step = 0.0f;

        while(_step < 1)
        {
            _step += 1.5f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0, ac_muve.Evaluate(_step), -3);
            yield return null;
        }
    }
}
