/*
 * Slides the photo button on the right side: shown at x -0.15 and hidden at x 0.2, over about one
 * second. A click plays sound 5, takes the screenshot, switches the UI into its photo state and
 * then locks input.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_ButtonPhoto : MonoBehaviour {

    [SerializeField]
    AnimationCurve ac_muve;
    [SerializeField]
    Transform mt_trans;

    //активировать кнопку
    public void f_ActivButton()
    {
        StopCoroutine("IEMuve");
        // The show always starts at x 0.2; the hide starts from wherever the button is.
        ac_muve.MoveKey(0, new Keyframe(0, 0.2f));
        ac_muve.MoveKey(1, new Keyframe(1, -0.15f));
        StartCoroutine("IEMuve");
    }

    //деактивировать кнопку
    public void f_DiactivButton()
    {
        StopCoroutine("IEMuve");
        ac_muve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.x));
        ac_muve.MoveKey(1, new Keyframe(1, 0.2f));
        StartCoroutine("IEMuve");
    }

    //работа с кнопкой
    IEnumerator IEMuve()
    {
        float _step = 0;

        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            mt_trans.localPosition = new Vector3(ac_muve.Evaluate(_step), mt_trans.localPosition.y, 0);
            yield return null;
        }
    }

    void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activButton)
        {
            C_SaundMananger.mc_this.f_Clik(5);
            C_ScreenchotPhoto.mc_this.f_Photo();
            C_UIController.mc_this.f_ActivPhoto();
            // Every OnMouseDown here checks this shared flag, so after a photo all of these
            // buttons ignore clicks until other code sets it back to true.
            C_Variable.mc_this.m_activButton = false;
        }
    }

    public void f_RestartPos()
    {
        // Snaps to x 0.7 without animating.
        mt_trans.localPosition = new Vector3(0.7f, mt_trans.localPosition.y, mt_trans.localPosition.z);
    }
}
