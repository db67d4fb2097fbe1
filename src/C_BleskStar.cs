/*
 * Makes a sprite twinkle in an endless cycle. After a random delay of up to one second, it grows
 * from zero to full scale and opacity while tilting along a curve. It then shrinks and fades back
 * out and restarts itself. The cycle is started by its string name so that f_DiactivBlesk can stop
 * it by that same name.
 */
using System.Collections;
using UnityEngine;
public class C_BleskStar : MonoBehaviour
{

    //======Components======
    [SerializeField]
    private AnimationCurve ac_rotate;

    [SerializeField]
    private Transform mt_trans;

    [SerializeField]
    private SpriteRenderer ms_sprite;


    //======Method======
    public void f_ActivBlesk()
    {
        StartCoroutine("IEWorkBlesk");
    }

    IEnumerator IEWorkBlesk()
    {
        // Each cycle starts at zero scale and zero alpha, so the sprite is invisible during the
        // random delay.
        mt_trans.localScale = new Vector3(0, 0f, 1f);
        mt_trans.localRotation = new Quaternion(0f, 0f, 0f, 1f);
        ms_sprite.color = new Color(1f, 1f, 1f, 0f);

        float r = Random.Range(0f, 1f);
        yield return new WaitForSeconds(r);


        float _step = 0f;

        while(_step < 1f)
        {
            // At 0.8 per second, each half of the cycle takes about 1.25 seconds. For example, at
            // 60 fps the step grows by about 0.0133 per frame.
            _step += 0.8f * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1f);
            mt_trans.localRotation = new Quaternion(0f, 0f, ac_rotate.Evaluate(_step), 1f);
            ms_sprite.color = new Color(1f, 1f, 1f, _step);

            yield return null;
        }

        // Moves the curve's second key to time 0.5 with a random value between -0.5 and 0.5, so
        // the fade-out and later cycles tilt differently. The curve needs at least two keys.
        ac_rotate.MoveKey(1, new Keyframe(0.5f, Random.Range(-0.5f, 0.5f)));


        _step = 1f;

        while (_step > 0f)
        {
            _step -= 0.8f * Time.deltaTime;
            mt_trans.localScale = new Vector3(_step, _step, 1f);
            mt_trans.localRotation = new Quaternion(0f, 0f, ac_rotate.Evaluate(_step), 1f);
            ms_sprite.color = new Color(1f, 1f, 1f, _step);

            yield return null;
        }

        // Restarting by name keeps StopCoroutine("IEWorkBlesk") able to end the loop.
        StartCoroutine("IEWorkBlesk");

    }

    public void f_DiactivBlesk()
    {
        StopCoroutine("IEWorkBlesk");
    }

}
