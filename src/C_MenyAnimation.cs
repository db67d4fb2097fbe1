/*
 * Animates the menu. It starts every twinkle star, swings a brush endlessly and slides two panels
 * into place along curves, the second after 0.5 seconds. When the first panel lands, the mt_star
 * transforms are rotated one at a time in a round-robin loop. When the second lands, the mt_decor
 * transforms are scaled one at a time in the same way. _countStar and _countDecor hold the
 * round-robin positions. f_DoneGame stops the star twinkles and every coroutine on this component.
 */
using System.Collections;
using UnityEngine;
public class C_MenyAnimation : MonoBehaviour
{
    //======Components======
    [SerializeField]
    private C_BleskStar[] c_blesk;

    [SerializeField]
    private Transform[] mt_panel;
    [SerializeField]
    private Transform[] mt_star;
    [SerializeField]
    private Transform[] mt_decor;

    [SerializeField]
    private Transform mt_brush;

    [SerializeField]
    private AnimationCurve ac_muvePanel_0, ac_muvePanel_1, ac_rotateStar, ac_skaleDecor, ac_workBrush;

    int _countStar;
    int _countDecor;

    //======Methods======
    public void f_StartGame()
    {
        for(int a = 0; a < c_blesk.Length; a++)
        {
            c_blesk[a].f_ActivBlesk();
        }

        StartCoroutine("IEStartPanel_0");
        StartCoroutine("IEStartPanel_1");
        StartCoroutine("IEBrushWork");
    }

    private IEnumerator IEBrushWork()
    {
        float _step = 0f;

        while (_step < 1f)
        {
            // At 0.5 per second, one brush swing along ac_workBrush takes about two seconds before
            // it restarts.
            _step += 0.5f * Time.deltaTime;
            mt_brush.localRotation = new Quaternion(0f, 0f, ac_workBrush.Evaluate(_step), 1f);

            yield return null;
        }

        StartCoroutine("IEBrushWork");

    }

    private IEnumerator IEStartPanel_0()
    {
        float _step = 0f;

        while (_step < 1f)
        {
            // At 1.5 per second, the slide lasts about 0.67 seconds. Only y comes from the curve;
            // x and z are kept.
            _step += 1.5f * Time.deltaTime;
            mt_panel[0].localPosition = new Vector3(mt_panel[0].localPosition.x, ac_muvePanel_0.Evaluate(_step), mt_panel[0].localPosition.z);
            yield return null;
        }

        StartCoroutine("IERotateStar");

    }

    private IEnumerator IEStartPanel_1()
    {
        yield return new WaitForSeconds(0.5f);

        float _step = 0f;

        while (_step < 1f)
        {
            _step += 1.5f * Time.deltaTime;
            mt_panel[1].localPosition = new Vector3(mt_panel[1].localPosition.x, ac_muvePanel_1.Evaluate(_step), mt_panel[1].localPosition.z);
            yield return null;
        }

        StartCoroutine("IEScaleDecor");
    }

    private IEnumerator IERotateStar()
    {
        float _step = 0f;

        while(_step < 1f)
        {
            _step += 0.7f * Time.deltaTime;
            // Only the current star turns; the others keep the rotation they ended with.
            mt_star[_countStar].localRotation = new Quaternion(0f, 0f, ac_rotateStar.Evaluate(_step), 1f);
            yield return null;
        }



        // Wraps to zero after the last star. For example, with three stars the order is 0, 1, 2, 0
        // and so on. An empty mt_star array cannot be indexed.
        _countStar ++;

        if(_countStar == mt_star.Length)
        {
            _countStar = 0;
        }

        StartCoroutine("IERotateStar");
    }

    private IEnumerator IEScaleDecor()
    {
        float _step = 0f;

        while (_step < 1f)
        {
            _step += 1f * Time.deltaTime;
            // The same curve value is used for x and y, so each decor scales uniformly over about
            // one second.
            mt_decor[_countDecor].localScale = new Vector3(ac_skaleDecor.Evaluate(_step), ac_skaleDecor.Evaluate(_step), 1f);
            yield return null;
        }


        _countDecor++;

        if (_countDecor == mt_decor.Length)
        {
            _countDecor = 0;
        }

        StartCoroutine("IEScaleDecor");
    }

    public void f_DoneGame()
    {
        for (int a = 0; a < c_blesk.Length; a++)
        {
            c_blesk[a].f_DiactivBlesk();
        }

        // StopAllCoroutines affects only this component. The twinkles run on the C_BleskStar
        // components, which is why they are stopped in the loop above.
        StopAllCoroutines();
    }

}
