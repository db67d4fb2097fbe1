/*
 * Bridges the painting screen to the DrawPlagin object. f_ActivDraw creates a plugin for the
 * chosen nail. Update then feeds it pointer down, drag and up events in screen pixels. The other
 * public methods switch the tool: colour, eraser, mask, abstraction, ornament or sticker. Each
 * switch also sets the looping sound id used while drawing. Every plugin call needs a prior
 * f_ActivDraw, because f_DoneDraw nulls the plugin. When m_test is set, all plugin work is
 * skipped, but some click and loop sounds still play.
 */
using UnityEngine;

public class C_Draw : MonoBehaviour
{


    [SerializeField] private Transform[] mt_transformNail;

    private Transform mt_nailTrans;
    private DrawPlagin drawPlagin;
    private bool m_abstraction;
    public bool m_activDraw;
    private bool _starsUsed;
    private bool _activOrnament;

    private int m_idAbstraction;
    private int m_idSaund;
    public bool m_test;

    public static C_Draw mc_this;

    /// <summary>
    /// Besides registering the singleton, this resets the drawing state through f_DoneDraw.
    /// </summary>
    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        f_DoneDraw();
    }

    /// <summary>
    /// Replaces any existing plugin and starts a new one with colour 0. The method converts the
    /// nail's world position to screen pixels, then to a space 1280 pixels high. Example: with a
    /// view 10 units wide and a nail at x = 1, _x = 0.6 × Screen.width. On a 1080×1920 screen that
    /// is 648. With a ratio of 1.5 it becomes 432, minus half the sprite width.
    /// </summary>
    public void f_ActivDraw(int _id, Transform _nailTrans)
    {
        if (!m_test)
        {
            mt_nailTrans = _nailTrans;
            if (drawPlagin != null)
            {
                f_DoneDraw();
            }
            drawPlagin = new DrawPlagin();

            C_Variable.mc_this._usedColor = C_Variable.mc_this._color[0];
            drawPlagin.f_Start(C_Variable.mc_this._usedColor, 60, 5);

            // Doubling the right-edge world x gives the visible width only when the view is
            // centred on x = 0.
            float _localW = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0)).x * 2;
            float _localH = Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height)).y * 2;
            float _x = (mt_nailTrans.position.x + (_localW / 2)) / _localW * Screen.width;
            float _y = (mt_nailTrans.position.y + (_localH / 2)) / _localH * Screen.height;

            float _ratio = Screen.height / 1280f;

            float _newX = _x / _ratio - C_SpriteNail.mc_this.f_SpriteColor(_id)[0].rect.width / 2;
            float _newY = _y / _ratio;

            drawPlagin.f_AddBitmap((int)_newX, (int)_newY, C_SpriteNail.mc_this.f_NailDraw(_id).EncodeToPNG(),
            C_SpriteNail.mc_this.f_NailDraw(_id).GetNativeTexturePtr().ToInt32());

            drawPlagin.f_SetStars(C_SpriteNail.mc_this.mt_nailStar.EncodeToPNG());
            // Sets the starting stroke width to 60 and reapplies the colour. Sound id 2 is the
            // paint loop.
            f_Diametr(60);
            m_idSaund = 2;
            m_activDraw = true;
            _activOrnament = false;
            _starsUsed = false;
        }
    }

    private void Update()
    {
        if (!m_test)
        {
            if (m_activDraw)
            {
                Vector2 _mousePos = Input.mousePosition;

                // On the press frame GetMouseButton is also true, so the else-if keeps that frame
                // to TouchDown alone.
                if (Input.GetMouseButtonDown(0))
                {
                    drawPlagin.f_TouchDown(_mousePos.x, _mousePos.y);
                }
                else if (Input.GetMouseButton(0))
                {
                    if (!_activOrnament)
                    {
                        // Outside ornament mode, the loop sound plays while the pointer is above
                        // world y -0.3 and stops at or below it.
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -0.3f)
                        {
                            C_SaundMananger.mc_this.f_SaundLoop(m_idSaund);
                        }
                    }
                    if (!_activOrnament)
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y <= -0.3f)
                        {
                            C_SaundMananger.mc_this.f_StopSaundLoop();
                        }
                    }
                    drawPlagin.f_TouchDragg(_mousePos.x, _mousePos.y);
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    C_SaundMananger.mc_this.f_StopSaundLoop();
                    drawPlagin.f_TouchUp(_mousePos.x, _mousePos.y);
                }
            }
        }
    }

    /// <summary>
    /// In ornament mode only the ornament colour changes. Otherwise the star flag is remembered, so
    /// later f_SetColor calls reuse it.
    /// </summary>
    public void f_ChangeColor(bool _stars)
    {
        C_SaundMananger.mc_this.f_Clik(6);
        if (!m_test)
        {
            if (_activOrnament)
            {
                drawPlagin.f_SetOrnamentColor(C_Variable.mc_this._usedColor);
            }
            else
            {
                _starsUsed = _stars;
                drawPlagin.f_SetColor(C_Variable.mc_this._usedColor, _stars);
            }
        }
    }

    public void f_GetColor()
    {
        if (!m_test)
        {
            drawPlagin.f_FillColor(0);
            drawPlagin.f_SetColor(C_Variable.mc_this._usedColor, _starsUsed);
        }
    }

    /// <summary>
    /// The colour is reapplied after every width change.
    /// </summary>
    public void f_Diametr(float diametr)
    {
        if (!m_test)
        {
            drawPlagin.f_SetStrokeWidth(diametr);
            drawPlagin.f_SetColor(C_Variable.mc_this._usedColor, _starsUsed);
        }
    }

    /// <summary>
    /// The eraser uses width 80 and clears the mask. That width stays until f_Diametr or
    /// f_Mask(true) sets another.
    /// </summary>
    public void f_SetEraser()
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();
        C_SaundMananger.mc_this.f_Clik(6);
        if (!m_test)
        {
            m_idSaund = 4;
            drawPlagin.f_SetEraser();
            drawPlagin.f_SetStrokeWidth(80f);
            drawPlagin.f_SetMask(false);
        }
    }

    /// <summary>
    /// Drops the abstraction flag and reapplies the colour; the stroke width is left as it was.
    /// </summary>
    public void f_SetPaint()
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();
        m_idSaund = 2;
        if (!m_test)
        {
            if (m_abstraction)
            {
                m_abstraction = false;
            }
            drawPlagin.f_SetColor(C_Variable.mc_this._usedColor, _starsUsed);
        }
    }

    public void f_SetObstract(int _idObstract)
    {
        C_SaundMananger.mc_this.f_Clik(6);
        C_SaundMananger.mc_this.f_StopSaundLoop();
        m_idSaund = 2;
        if (!m_test)
        {
            m_idAbstraction = _idObstract;
            m_abstraction = true;
            // Sends the chosen abstraction texture as PNG bytes with a size of 60.
            drawPlagin.f_SetObstraction(C_SpriteNail.mc_this.f_TextureAbstract(m_idAbstraction).EncodeToPNG(), 60f);
        }
    }

    public void f_SetOrnament(int _idOrnament)
    {
        C_SaundMananger.mc_this.f_Clik(6);
        if (!m_test)
        {
            _activOrnament = true;
            // f_SetOrnament passes true and f_SetOrnamentNext passes false; once either is called,
            // the drag sound is suppressed until f_DoneDraw.
            drawPlagin.f_SetOrnament(C_SpriteNail.mc_this.f_TextureOrnament(_idOrnament).EncodeToPNG(), true);
        }
    }

    public void f_SetOrnamentNext(int _idOrnament)
    {
        C_SaundMananger.mc_this.f_Clik(6);
        if (!m_test)
        {
            _activOrnament = true;
            drawPlagin.f_SetOrnamentNext(C_SpriteNail.mc_this.f_TextureOrnament(_idOrnament).EncodeToPNG(), false);
        }
    }

    public void f_DoneDraw()
    {
        drawPlagin = null;
        m_activDraw = false;
        _activOrnament = false;
    }

    /// <summary>
    /// Turning the mask on selects sound id 3 and width 10; turning it off leaves the width
    /// unchanged.
    /// </summary>
    public void f_Mask(bool _activ)
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();
        if (!m_test)
        {
            drawPlagin.f_SetMask(_activ);
            if (_activ)
            {
                m_idSaund = 3;
                drawPlagin.f_SetStrokeWidth(10f);
            }
        }
    }

    /// <summary>
    /// The sticker's screen position goes through the same 1280-pixel scaling as the nail, shifted
    /// left by half the sprite width.
    /// </summary>
    public void f_SetNakleici(int _idNakleici, Vector2 _pos)
    {
        if (!m_test)
        {
            float _ratio = Screen.height / 1280f;
            float _localW = C_SpriteNail.mc_this.f_DecorSprite(_idNakleici).rect.width / 2;
            drawPlagin.f_SetNakleici(C_SpriteNail.mc_this.f_ReturnNakleici(_idNakleici).EncodeToPNG(),
            (int)(_pos.x / _ratio - _localW), (int)(_pos.y / _ratio));
        }
    }

    public void f_ClearNakleici()
    {
        if (!m_test)
        {
            // Sends the texture that f_ReturnNakleici gives for index 16.
            drawPlagin.f_SetNakleiciClear(C_SpriteNail.mc_this.f_ReturnNakleici(16).EncodeToPNG());
        }
    }

}
