/*
 * Takes a photo of the centre of the screen and animates it inside a frame. f_Init registers the
 * static instance, hides the frame and photo, and shrinks the frame to scale 0. f_Photo moves the
 * hand into a photo pose, renders the main camera into a cropped texture, and then restores the
 * hand. It shows the frame and runs IEMuvePhoto: the frame grows, tilts, shrinks, and after two
 * seconds hands off to the game manager's "IEDoneGame".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_ScreenchotPhoto : MonoBehaviour {

    #region свойства

    [SerializeField]
    SpriteRenderer ms_PhotoSpriteRenderer;
    [SerializeField]
    GameObject mg_ramka;
    [SerializeField]
    GameObject mg_photo;

    Transform mt_photoTrans;
    Sprite ms_sprite;

    #endregion

    #region стандартные функции поведения скрипта

    public static C_ScreenchotPhoto mc_this;

    #endregion

    #region пользовательские функции

    //инициализация фото
    public void f_Init()
    {
        if(mc_this == null)
        {
            mc_this = this;
        }
        mg_ramka.SetActive(false);
        mg_photo.SetActive(false);
        mt_photoTrans = mg_ramka.transform;
        // Scale 0 lets IEMuvePhoto grow the frame from nothing.
        mt_photoTrans.localScale = new Vector3(0, 0, 1);
        mt_photoTrans.localPosition = new Vector3(0, 0, mt_photoTrans.localPosition.z);
    }

    //сделать снимок и произвести анимацию
    public void f_Photo()
    {
        // The hand poses take effect in the picture because f_Screen renders the camera
        // synchronously between them.
        C_HandConstructor.mc_this.f_PhotoOn();
        f_Screen();

        C_HandConstructor.mc_this.f_PhotoOff();

        mg_ramka.SetActive(true);
        mg_photo.SetActive(true);
        StartCoroutine("IEMuvePhoto");
    }

    //скриншот экрана
    void f_Screen()
    {
        RenderTexture _rt = new RenderTexture(Screen.width, Screen.height, 10);
        Camera.main.targetTexture = _rt;

        // The crop is 790 × 1012 at a reference height of 1280. For example, a 1080 × 1920 screen
        // gives a factor of 1.5 and a 1185 × 1518 crop.
        int _w = (int)(790 * (Screen.height/1280f));
        int _h = (int)(1012 * (Screen.height/1280f));

        // The width is capped at the screen width so ReadPixels stays inside the texture; the
        // height is not capped.
        int _width = (_w > Screen.width) ? (Screen.width) : (_w);
        int _height = _h;

        Texture2D _photo = new Texture2D(_width, _height, TextureFormat.ARGB32, false);

        // The main camera is rendered once into _rt, which is then made active so that ReadPixels
        // reads from it.
        Camera.main.Render();
        RenderTexture.active = _rt;

        // The offsets centre the crop; in the example, x is (1080 − 1080) / 2 = 0 and y is (1920 −
        // 1518) / 2 = 201.
        float _x = (Screen.width - _width) / 2;
        float _y = (Screen.height - _height) / 2;

        _photo.ReadPixels(new Rect(_x, _y, _width, _height), 0, 0);
        _photo.Apply();

        // The camera is pointed back at the screen and the temporary texture is released; the
        // pixels already live in _photo.
        Camera.main.targetTexture = null;
        RenderTexture.active = null;

        Destroy(_rt);

        ms_sprite = Sprite.Create(_photo, new Rect(0, 0, _photo.width, _photo.height), new Vector2(0.5f, 0.5f), 640);


        ms_PhotoSpriteRenderer.sprite = ms_sprite;
        // At 640 pixels per unit, dividing by the same factor keeps the photo about 790 / 640 ≈
        // 1.23 units wide at any screen height, unless the width was capped.
        mg_photo.transform.localScale = new Vector3(1 / (Screen.height/1280f), 1 / (Screen.height / 1280f), 1);

    }

    //анимация фото
    IEnumerator IEMuvePhoto()
    {
        float _step = 0;

        // The frame grows to about 1.2 at 1.3 per second, in roughly 0.9 seconds.
        while(_step < 1.2f)
        {
            _step += 1.3f * Time.deltaTime;
            mt_photoTrans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }
        // The tilt runs alongside the shrink that follows.
        StartCoroutine("IERotatePhoto");

        _step = mt_photoTrans.localScale.x;
        while (_step > 0.5f)
        {
            // The shrink from about 1.2 to 0.5 at 0.7 per second takes about one second.
            _step -= 0.7f * Time.deltaTime;
            mt_photoTrans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }

        yield return new WaitForSeconds(2);
        C_GameMananger.mc_this.StartCoroutine("IEDoneGame");
    }

    //вращение фото
    IEnumerator IERotatePhoto()
    {
        float _step = 0;

        // The z component goes from 0 to -0.5 in about half a second, with w fixed at 1.
        while(_step > -0.5f)
        {
            _step -= 1 * Time.deltaTime;
            mt_photoTrans.localRotation = new Quaternion(0, 0, _step, 1);
            yield return null;
        }
    }

    #endregion
}
