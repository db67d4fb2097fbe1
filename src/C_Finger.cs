/*
 * Runs one finger's enter and exit motion. f_StartGame resets the sprites from C_SpriteNail and
 * clears any leftover decoration. It then slides the finger in along ac_muveFinger, at 0.8 per
 * second, so about 1.25 s. When the slide ends, the nail is shown, drawing starts on it through
 * C_Draw, and its position is handed to the controller. IEDiactivFinger plays the slide backwards,
 * then moves the attached decoration to the controller's decor parent. f_AddDecor keeps the one
 * decoration piece that the exit and clear steps act on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Finger : MonoBehaviour {

   
    [SerializeField] private GameObject mg_nail;
    [SerializeField] private Transform mt_nailTransform;

    [SerializeField] private SpriteRenderer ms_fingerColorTail;
    [SerializeField] private SpriteRenderer ms_fingerColor;
    [SerializeField] private SpriteRenderer ms_fingerNail;
    [SerializeField] private SpriteRenderer ms_fingerGlare;

    [SerializeField] private AnimationCurve ac_muveFinger;

    private C_DecorMuve c_decorMuve;

    private PolygonCollider2D mp_collider;
    private Transform mt_trans;

    public void f_StartGame(int _idFinger)
    {
        mg_nail.SetActive(false);
        ms_fingerColorTail.color = C_Variable.mc_this.mc_handColor;

        ms_fingerNail.sprite = C_SpriteNail.mc_this.f_SpriteColor(_idFinger)[1];
        ms_fingerGlare.sprite = C_SpriteNail.mc_this.f_SpriteColor(_idFinger)[2];

        mt_trans = transform;

        if (c_decorMuve != null)
        {
            c_decorMuve.f_Delited();
        }
        StartCoroutine("IEMuveFinger", _idFinger);
    }
    private IEnumerator IEMuveFinger(int _idFinger)
    {
        float _step = 0f;
        while (_step < 1f)
        {
            _step += 0.8f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0f, ac_muveFinger.Evaluate(_step), -5f);
            yield return null;
        }
        // The curve's value at step 1 is replaced by a fixed resting y of -1.
        mt_trans.localPosition = new Vector3(0f, -1f, -5f);
        mg_nail.SetActive(true);
        ms_fingerColor.sprite = C_SpriteNail.mc_this.f_SpriteColor(_idFinger)[0];
        C_Draw.mc_this.f_ActivDraw(_idFinger, mt_nailTransform);
        C_MG_FingerController.mc_this._nailPos = mt_nailTransform.position;
        // The collider is added only the first time; it is reused when the finger returns.
        if(mp_collider == null)
        {
            mp_collider = mg_nail.AddComponent<PolygonCollider2D>();
        }
    }
    /// <summary>
    /// Freezes the decoration before the slide out, so it cannot be dragged while moving.
    /// </summary>
    public IEnumerator IEDiactivFinger()
    {
        if (c_decorMuve != null)
        {
            c_decorMuve.f_OffDecor();
        }
        float _step = 1f;
        while (_step > 0f)
        {
            _step -= 0.8f * Time.deltaTime;
            mt_trans.localPosition = new Vector3(0f, ac_muveFinger.Evaluate(_step), -5f);
            yield return null;
        }
        if (c_decorMuve != null)
        {
            c_decorMuve.f_SetNail(C_MG_FingerController.mc_this.f_SetTransformDecor());
        }
    }

    public void f_AddDecor(C_DecorMuve _decor)
    {
        c_decorMuve = _decor;
    }
    public void f_ClearDecor()
    {
        if (c_decorMuve != null)
        {
            c_decorMuve.f_Delited();
        }
    }
    public Vector2 f_GetPos()
    {
        return mt_nailTransform.position;
    }
}
