/*
 * Controls the hand: the five finger-button icons, the hand object, its Animator triggers and a
 * scripted glide back to a rest pose. f_Init registers the static instance and then initialises
 * the background, nail and hand-colour components, so it must run before other code uses mc_this.
 * For values 0–4, f_ActivHandMuve fires one finger animation. For value 5 it records the hand's
 * current pose into four curves, turns off the Animator and glides the hand back before handing
 * control to the Animator again. Separate coroutines and setters move the hand out of the way for
 * the gallery and for photos.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_HandConstructor : MonoBehaviour {

    #region свойства

    [SerializeField]
    C_ButtonFinger[] c_buttonFinger;//масив кнопок пальцев

    [SerializeField]
    GameObject mg_hand;

    [SerializeField]
    Transform mt_handTransform;

    [SerializeField]
    Animator ma_handAnimation;

    [SerializeField]//для последующего перехода руки на использованый объект
    AnimationCurve ac_muveX;

    [SerializeField]//для последующего перехода руки на использованый объект
    AnimationCurve ac_muveY;

    [SerializeField]//для последующего перехода руки на использованый объект
    AnimationCurve ac_scale;

    [SerializeField]//для последующего перехода руки на использованый объект
    AnimationCurve ac_rotate;

    [SerializeField]
    AnimationCurve ac_gallary;

    #endregion

    #region стандартные функции поведения скрипта

    //ссылка на этот объект поведения
    public static C_HandConstructor mc_this;

    #endregion

    #region пользовательские функции

    //Инициализация
    public void f_Init()
    {
        //собственная инициализация
        if(mc_this == null)
        {
            // Only the first instance to initialise becomes mc_this; later calls keep that one.
            mc_this = this;
        }

        //инициализация BG
        FindObjectOfType<C_BG>().f_Init();

        // This also registers C_NailForm.mc_this and hides the colour layer of every nail.
        FindObjectOfType<C_NailForm>().f_Init();

        FindObjectOfType<C_HandColor>().f_Init();
    }
          
    //начало игры - включить все иконки указательных пальцев
    public void f_StartGame()
    {
        // Uses indices 0–4, so c_buttonFinger needs at least five entries.
        f_ActivFingers(0, true);
        f_ActivFingers(1, true);
        f_ActivFingers(2, true);
        f_ActivFingers(3, true);
        f_ActivFingers(4, true);
    }

    //активация пальца
    public void f_ActivFingers(int _idButton, bool _activ)
    {
        // The index goes straight into the array, so values outside its range throw.
        c_buttonFinger[_idButton].f_ActivFinger(_activ);
    }

    //деактивировать все пальцы
    public void f_DiactivAllFinger()
    {
        c_buttonFinger[0].f_ActivFinger(false);
        c_buttonFinger[1].f_ActivFinger(false);
        c_buttonFinger[2].f_ActivFinger(false);
        c_buttonFinger[3].f_ActivFinger(false);
        c_buttonFinger[4].f_ActivFinger(false);
    }

    //Активиция руки
    public void f_ActivHand(bool _activ, int _idFinger)
    {
        if(!_activ)
        {
            // The finger id is used only when hiding: it reveals that finger's nail colour layer
            // before the hand disappears.
            C_NailForm.mc_this.f_ActivNail(_idFinger, true);
        }
        mg_hand.SetActive(_activ);
    }

    //установить номер анимации руки
    public void f_ActivHandMuve(int _idHandMuve)
    {
        // Cases 0–4 clear any pending "Iddle" trigger so it cannot override the finger trigger;
        // values other than 0–5 do nothing.
        switch(_idHandMuve)
        {
            case 0:
                ma_handAnimation.ResetTrigger("Iddle");
                ma_handAnimation.SetTrigger("Finger_0");
                break;
            case 1:
                ma_handAnimation.ResetTrigger("Iddle");
                ma_handAnimation.SetTrigger("Finger_1");
                break;
            case 2:
                ma_handAnimation.ResetTrigger("Iddle");
                ma_handAnimation.SetTrigger("Finger_2");
                break;
            case 3:
                ma_handAnimation.ResetTrigger("Iddle");
                ma_handAnimation.SetTrigger("Finger_3");
                break;
            case 4:
                ma_handAnimation.ResetTrigger("Iddle");
                ma_handAnimation.SetTrigger("Finger_4");
                break;
            case 5:
                ma_handAnimation.SetTrigger("Iddle");
                // The Animator is disabled so it cannot overwrite the transform that IEActivMuve
                // drives.
                ma_handAnimation.enabled = false;
                // Key 1 receives the present pose. IEActivMuve evaluates from step 1 down to 0, so
                // the hand starts exactly where it is and ends at the key-0 values set on each
                // curve. The rotation curve holds the quaternion's z component, not an angle.
                ac_muveX.MoveKey(1, new Keyframe(1, mt_handTransform.localPosition.x));
                ac_muveY.MoveKey(1, new Keyframe(1, mt_handTransform.localPosition.y));
                ac_scale.MoveKey(1, new Keyframe(1, mt_handTransform.localScale.x));
                ac_rotate.MoveKey(1, new Keyframe(1, mt_handTransform.localRotation.z));
                StartCoroutine("IEActivMuve");
                break;
        }
    }

    IEnumerator IEActivMuve()
    {
        float _step = 1;

        while(_step > 0)
        {
            _step -= 1 * Time.deltaTime;

            mt_handTransform.localPosition = new Vector3(ac_muveX.Evaluate(_step), ac_muveY.Evaluate(_step), -1);
            mt_handTransform.localScale = new Vector3(ac_scale.Evaluate(_step), ac_scale.Evaluate(_step), 1);
            // The curve value is used directly as the z component with w 1, matching how it was
            // sampled from localRotation.z.
            mt_handTransform.localRotation = new Quaternion(0, 0, ac_rotate.Evaluate(_step), 1);

            yield return null;
        }

        // After about one second the hand snaps to the fixed rest pose, and the Animator is turned
        // back on.
        mt_handTransform.localPosition = new Vector3(0, -0.71f, -1);
        mt_handTransform.localScale = new Vector3(1, 1, 1);
        mt_handTransform.localRotation = new Quaternion(0, 0, 0, 1);
        ma_handAnimation.enabled = true;
    }

    //Перемещение кисти в галерее
    public IEnumerator IEActivGallary(bool _activ)
    {
        // Must be run with StartCoroutine. With true, the hand rises along ac_gallary from step 0
        // to 1 and is then hidden; with false, it is shown first and then moved from step 1 back
        // to 0. x and z are kept.
        float _step = 0;

        if(_activ)
        {
            while(_step < 1)
            {
                _step += 1 * Time.deltaTime;
                mt_handTransform.localPosition = new Vector3(mt_handTransform.localPosition.x, ac_gallary.Evaluate(_step), (mt_handTransform.localPosition.z));
                yield return null;
            }
            mg_hand.SetActive(false);
        }
        else
        {
            mg_hand.SetActive(true);
            _step = 1;

            while(_step > 0)
            {
                _step -= 1 * Time.deltaTime;
                mt_handTransform.localPosition = new Vector3(mt_handTransform.localPosition.x, ac_gallary.Evaluate(_step), (mt_handTransform.localPosition.z));
                yield return null;
            }
        }
    }

    public void f_PhotoOn()
    {
        // These two poses are applied just before and just after the screenshot in
        // C_ScreenchotPhoto.f_Photo.
        mt_handTransform.localPosition = new Vector3(0, -0.8f, -1);
    }
    public void f_PhotoOff()
    {
        mt_handTransform.localPosition = new Vector3(0, -1, -1);
    }

    #endregion
}
