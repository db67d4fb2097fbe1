/*
 * Checks the game's jobs end to end: each test sends the taps, waits, paints, drags and direct
 * method calls a player session would produce, then checks positions, sprites, sounds, ads and the
 * canvas draw records. Waits let animations finish, so timed checks rely on the wait lengths
 * given. Step numbers in C_Variable follow the session: 0 on the hand panel, 2 while painting, 3
 * to 6 after each Next, and 1 after Back.
 */
using System;
using UnityEngine;
using Xunit;

// One test a job of the game, through the example's scene and the game's own code.
public class JobTests : C_Play
{
    [Fact]
    public void Start_MenuButtonsSlideInAndDecorAnimates()
    {
        // Two seconds lets each menu element reach its resting place; the third Assert.Equal
        // argument compares to three decimal places.
        f_Do("wait 2");
        Assert.Equal(-0.2f, f_Obj("Play").transform.localPosition.y, 3);
        Assert.Equal(0.15f, f_Obj("Exit").transform.localPosition.x, 3);
        Assert.Equal(-0.35f, f_Obj("Rating").transform.localPosition.x, 3);
        Assert.Equal(-0.15f, f_Obj("Site").transform.localPosition.x, 3);
        Assert.Equal(0.45f, f_Obj("MenyPanel_0").transform.localPosition.y, 3);
        Assert.True(C_Variable.mc_this.m_activButton);
        // A quaternion z that is not zero means the star has turned; decor only needs to have
        // grown past 1 and glare past 0.
        Assert.NotEqual(0f, f_Obj("Star_0").transform.localRotation.z);
        Assert.True(f_Obj("MenyDecor_0").transform.localScale.x > 1f);
        Assert.True(f_Obj("Blesk_0").transform.localScale.x > 0f);
    }

    [Fact]
    public void Play_ShowsInterstitialOnceThenOpensHand()
    {
        f_Do("wait 1", "tap Play", "wait 5.5");
        Assert.Equal(1, f_Count("ad interstitial shown"));
        // The first line starting with "ad " must come before the first panel-move sound, so the
        // interstitial is logged before the menu panel moves.
        Assert.True(ml_lines.FindIndex(_l => _l.StartsWith("ad ")) < ml_lines.FindIndex(_l => _l.StartsWith("sound Other: PanelMuve_0")));
        Assert.False(f_Obj("MenyBG").activeSelf);
        Assert.True(f_Obj("GameBG").activeSelf);
        Assert.Equal(0.15f, f_Obj("Home").transform.localPosition.x, 3);
        // The hand panel rests 0.2 above the banner offset C_AnchorADS keeps, so its height
        // follows the banner room.
        Assert.Equal(C_AnchorADS.mc_this.m_offSetPanel + 0.2f, f_Obj("HandPanel").transform.localPosition.y, 3);
        Assert.True(f_Obj("Ring_3_0").transform.localScale.x > 0f);
        Assert.Equal(0, C_Variable.mc_this.m_idStepLevel);
    }

    [Fact]
    public void HandPanel_CyclesNailShapeBackgroundAndHandColour()
    {
        f_Do("tap Play", "wait 4", "tap NailShape", "tap Background", "tap HandColor");
        Assert.Equal(1, C_Variable.mc_this.m_idNail);
        // A click is dropped while the one before it still plays.
        Assert.Equal(1, f_Count("sound UI: Item"));
        // Nail sprites are indexed finger times four plus shape: finger 2 with shape 1 gives 2*4+1
        // = 9 in both arrays.
        Assert.Same(C_SpriteNail.mc_this.ms_nailNail[2 * 4 + 1], f_Obj("HandNail_2").GetComponent<SpriteRenderer>().sprite);
        Assert.Same(C_SpriteNail.mc_this.ms_nailColor[2 * 4 + 1], f_Obj("HandNailColor_2").GetComponent<SpriteRenderer>().sprite);
        // Background and hand colour still change although their click sounds were dropped.
        Assert.Equal("BG_1", f_Obj("GameBG").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(new Color(1f, 0.85f, 0.7f), f_Obj("Hand").GetComponent<SpriteRenderer>().color);
        Assert.Equal(new Color(1f, 0.85f, 0.7f), C_Variable.mc_this.mc_handColor);

        // Four shapes: the fourth tap after the first wraps back to shape 0.
        f_Do("tap NailShape", "tap NailShape", "tap NailShape");
        Assert.Equal(0, C_Variable.mc_this.m_idNail);

        // With m_activButton cleared the Background tap is ignored, so BG_1 stays.
        C_Variable.mc_this.m_activButton = false;
        f_Do("tap Background");
        Assert.Equal("BG_1", f_Obj("GameBG").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void ChooseFinger_SlidesFingerInAndHandsNailToCanvas()
    {
        // Finger_2 is tapped at once after Finger_1; only Finger_1's animator trigger appears, so
        // the second choice is dropped.
        f_Do("tap Play", "wait 4", "tap Finger_1", "tap Finger_2", "wait 4");
        Assert.Contains("animator Hand trigger Finger_1", ml_lines);
        Assert.DoesNotContain("animator Hand trigger Finger_2", ml_lines);
        Assert.False(f_Obj("Hand").activeSelf);
        Assert.Equal(-1f, f_Obj("PaintFinger_1").transform.localPosition.y);
        Assert.Equal(1, C_MG_FingerController.mc_this._idFingerUsed);
        // The chosen finger leaves the list of fingers still to do: 0 to 4 without 1.
        Assert.Equal(new[] { 0, 2, 3, 4 }, C_Variable.mc_this.l_idFinger);
        Assert.Equal(2, C_Variable.mc_this.m_idStepLevel);
        Assert.Equal(-0.15f, f_Obj("Next").transform.localPosition.x, 3);
        Assert.Equal(0.15f, f_Obj("Back").transform.localPosition.x, 3);

        // The nail bitmap is drawn centred on the nail's screen point: x = round(screen.x -
        // width/2), so a 40-pixel sprite at x 360 starts at 340. Index 4 is finger 1, shape 0.
        Vector3 _nail = Camera.main.WorldToScreenPoint(f_Obj("Nail_1").transform.position);
        int _width = (int)C_SpriteNail.mc_this.ms_nailColor[4].rect.width;
        Assert.StartsWith("nail bitmap " + _width + "x48 at (" + (int)Math.Round(_nail.x - _width / 2f) + ", " + (int)Math.Round(_nail.y) + ")", f_LastDraw());
        Assert.Equal(60f, f_Canvas().m_width);
    }

    [Fact]
    public void Paint_ToolsStrokeWithChosenColourAndWidth()
    {
        f_ChooseFinger(1);
        f_Do("paint 360 500 380 560");
        // The first tool paints with colour 0 at the starting width of 60, beginning at the first
        // point given.
        Assert.StartsWith("stroke paint " + C_Variable.mc_this._color[0] + " width 60 points (360, 500)", f_LastDraw());
        Assert.Contains("sound OtherLoop: Draw", ml_lines);

        // Tool 2 is the spray; colour 3 is chosen and then passed to both the drawing and the
        // instrument panel.
        f_Do("call Instrument f_ActivInstrument 2", "call Variable f_Color 3", "call Draw f_ChangeColor false",
            "call Instrument f_ChangeColor false", "paint 360 500 380 560");
        Assert.StartsWith("stroke spray " + C_Variable.mc_this._color[3] + " width 10 ", f_LastDraw());
        Assert.Equal(C_Variable.mc_this._color[3], f_Obj("SprayColor").GetComponent<UnityEngine.UI.Image>().color);
        Assert.Contains("sound OtherLoop: Spary", ml_lines);

        f_Do("call Draw f_SetEraser");
        Assert.Equal("eraser", f_Canvas().f_Mode());
        Assert.Equal(80f, f_Canvas().m_width);

        f_Do("call Instrument f_ActivInstrument 1");
        // Assert.Same compares references, so the canvas must hold the very array EncodeToPNG
        // gives for abstract texture 0.
        Assert.Same(C_SpriteNail.mc_this.f_TextureAbstract(0).EncodeToPNG(), f_Canvas().m_pattern);
        Assert.StartsWith("pattern", f_Canvas().f_Mode());

        // Taking the colour then calling f_ChangeColor with true records a fill in colour 3 and
        // sets the star flag, while the diameter becomes 30.
        f_Do("call Draw f_GetColor", "call Draw f_Diametr 30", "call Draw f_ChangeColor true");
        Assert.Contains("fill " + C_Variable.mc_this._color[3], f_Canvas().ml_draw);
        Assert.Equal(30f, f_Canvas().m_width);
        Assert.True(f_Canvas().m_stars);

        f_Do("call Select f_Muve ToolSpray");
        // The selection marker becomes a child of the chosen tool and takes its position.
        Assert.Same(f_Obj("ToolSpray").transform, f_Obj("Select").transform.parent);
        Assert.Equal(f_Obj("ToolSpray").transform.position, f_Obj("Select").transform.position);

        // Opened again while it is still being lowered, the star panel rises no higher than before.
        f_Do("call UI f_ActivPanelColor 1", "wait 1");
        // The height is read after the panel has had a full second to rise.
        float _raised = f_Obj("StarColor_0").transform.position.y;
        f_Do("call UI f_ActivPanelColor 0", "wait 0.2", "call UI f_ActivPanelColor 1", "wait 1.5");
        Assert.Equal(_raised, f_Obj("StarColor_0").transform.position.y, 3);
    }

    [Fact]
    public void Ornaments_StepThreeTakesColourStepFourNone()
    {
        f_ChooseFinger(1);
        f_Next();
        Assert.Equal(3, C_Variable.mc_this.m_idStepLevel);
        // Step 3 starts with ornament 20 on the canvas.
        Assert.Same(C_SpriteNail.mc_this.f_TextureOrnament(20).EncodeToPNG(), f_Canvas().m_ornament);

        f_Do("call Variable f_Color 2", "call Draw f_ChangeColor false", "call Ornament f_SetOrnament 5", "paint 360 500 380 560");
        Assert.Same(C_SpriteNail.mc_this.f_TextureOrnament(5).EncodeToPNG(), f_Canvas().m_ornament);
        // Ornament strokes carry the chosen colour, here colour 2, after the ornament size.
        Assert.StartsWith("stroke ornament 1x1 " + C_Variable.mc_this._color[2], f_LastDraw());

        f_Next();
        Assert.Equal(4, C_Variable.mc_this.m_idStepLevel);
        Assert.Same(C_SpriteNail.mc_this.f_TextureOrnament(20).EncodeToPNG(), f_Canvas().m_ornament);
        // Step 4 resets to ornament 20 and draws it in its own colours instead of a chosen one.
        Assert.Equal("ornament 1x1 in its own colours", f_LastDraw());
    }

    [Fact]
    public void Sticker_StampedOnNailParkedOffItAndMovedAgain()
    {
        f_ChooseFinger(1);
        f_Next();
        f_Next();
        f_Next();
        Assert.Equal(5, C_Variable.mc_this.m_idStepLevel);
        f_Do("call Decors f_SetNakleici 3");
        GameObject _sticker = f_Obj("Sticker");
        Vector3 _screen = Camera.main.WorldToScreenPoint(_sticker.transform.position);
        // The 1-pixel sticker is stamped at its screen point, shifted left by half its width; the
        // int casts truncate.
        Assert.Equal("sticker 1x1 at (" + (int)(_screen.x - 0.5f) + ", " + (int)_screen.y + ")", f_LastDraw());
        // Once the canvas holds the stamp, the sprite is hidden.
        Assert.False(_sticker.GetComponent<SpriteRenderer>().enabled);

        // Dropped off the nail at (600, 1200), the sticker is parked at world (0, -3, -6), shown
        // again, and its canvas layer cleared.
        f_Do("drag Sticker 600 1200");
        Assert.Equal(new Vector3(0f, -3f, -6f), _sticker.transform.position);
        Assert.True(_sticker.GetComponent<SpriteRenderer>().enabled);
        Assert.StartsWith("sticker layer cleared", f_LastDraw());

        f_Do("drag Sticker 360 480");
        Assert.StartsWith("sticker 1x1 at", f_LastDraw());
        Assert.False(_sticker.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void Decor_StaysOnNailFollowsFingerOrIsDestroyed()
    {
        f_ChooseFinger(1);
        for (int a = 0; a < 4; a++)
        {
            f_Next();
        }
        Assert.Equal(6, C_Variable.mc_this.m_idStepLevel);
        // A decor dropped at (40, 40), away from the nail, is destroyed.
        f_Do("call Decors f_SetDecor 4", "drag Decor(Clone) 40 40");
        Assert.Null(f_Obj("Decor(Clone)"));

        f_Do("call Decors f_SetDecor 2", "drag Decor(Clone) 370 530");
        GameObject _decor = f_Obj("Decor(Clone)");
        Assert.Same(C_SpriteNail.mc_this.f_DecorSprite(2), _decor.GetComponent<SpriteRenderer>().sprite);
        // Dropped on the nail, the decor becomes a child of Nail_1.
        Assert.Same(f_Obj("Nail_1").transform, _decor.transform.parent);

        f_Do("tap Back", "wait 4");
        // Going back moves the decor onto the hand's finger 1 and switches its collider off.
        Assert.Same(f_Obj("HandDecor_1").transform, _decor.transform.parent);
        Assert.True(_decor.activeInHierarchy);
        Assert.False(_decor.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void Back_ReturnsHandWithNailAndPulsesOnlyFingersLeft()
    {
        f_ChooseFinger(1);
        f_Do("tap Back", "wait 5.5");
        Assert.Equal(1, C_Variable.mc_this.m_idStepLevel);
        Assert.True(f_Obj("Hand").activeSelf);
        Assert.False(f_Obj("PaintFinger_1").activeSelf);
        // The hand returns to (0, -0.71, -1) with only finger 1's nail colour shown.
        Assert.Equal(new Vector3(0f, -0.71f, -1f), f_Obj("Hand").transform.localPosition);
        Assert.True(f_Obj("HandNailColor_1").GetComponent<SpriteRenderer>().enabled);
        Assert.False(f_Obj("HandNailColor_2").GetComponent<SpriteRenderer>().enabled);
        // Finger 1's ring stays at scale 0 while finger 2's ring still pulses.
        Assert.Equal(0f, f_Obj("Ring_1_0").transform.localScale.x);
        Assert.True(f_Obj("Ring_2_0").transform.localScale.x > 0f);
    }

    [Fact]
    public void Photo_AfterFiveNailsShotThenStartsOver()
    {
        f_Do("tap Play", "wait 4");
        for (int a = 0; a < 5; a++)
        {
            // Each of the five fingers is chosen and returned; after the fifth, Photo slides in.
            f_Do("tap Finger_" + a, "wait 4", "tap Back", "wait 4");
        }
        f_Do("wait 1");
        Assert.Equal(-0.15f, f_Obj("Photo").transform.localPosition.x, 3);
        C_Variable _old = C_Variable.mc_this;
        f_Do("tap Photo", "wait 1");
        Rect _rect = f_Obj("PhotoImage").GetComponent<SpriteRenderer>().sprite.rect;
        // The photo spans the screen's width and is 1012 pixels high.
        Assert.Equal(Screen.width, _rect.width);
        Assert.Equal(1012f, _rect.height);

        f_Do("wait 6");
        // Scene 0 loads once at start and again after the photo.
        Assert.Equal(2, f_Count("scene 0 loaded"));
        // UnityEngine.Object's == treats a destroyed object as null, so this shows the old
        // C_Variable was destroyed, while the new one has all five fingers again.
        Assert.True(_old == null);
        Assert.Equal(5, C_Variable.mc_this.l_idFinger.Count);
        Assert.True(f_Obj("MenyBG").activeSelf);
        f_Do("tap Play", "wait 4");
        Assert.True(f_Obj("GameBG").activeSelf);
    }

    [Fact]
    public void Home_EndsRoundAndStartsOverOnMenu()
    {
        f_Do("tap Play", "wait 4", "tap Finger_0", "wait 4", "tap Back", "wait 4");
        C_Variable _old = C_Variable.mc_this;
        f_Do("tap Home", "wait 2");
        Assert.True(_old == null);
        Assert.Equal(5, C_Variable.mc_this.l_idFinger.Count);
        Assert.True(f_Obj("MenyBG").activeSelf);
        Assert.False(f_Obj("Frame").activeSelf);
        f_Do("wait 1", "tap Play", "wait 4");
        // The second round's Play shows a second interstitial.
        Assert.Equal(2, f_Count("ad interstitial shown"));
    }

    [Fact]
    public void RatingSiteExit_ActAfterBounceOnlyWhenButtonsActive()
    {
        f_Do("wait 1");
        C_Variable.mc_this.m_activButton = false;
        // With buttons inactive, none of the three taps opens a link or quits.
        f_Do("tap Rating", "tap Site", "tap Exit", "wait 1");
        Assert.Equal(0, f_Count("open url"));
        Assert.False(EngineHost.m_quit);

        C_Variable.mc_this.m_activButton = true;
        f_Do("tap Rating");
        // Rating acts only after its bounce, so nothing opens until the wait.
        Assert.Equal(0, f_Count("open url"));
        f_Do("wait 1", "tap Site", "wait 1");
        // Rating opens the store page by application identifier; Site searches the publisher by
        // company name.
        Assert.Contains("open url market://details?id=" + Application.identifier, ml_lines);
        Assert.Contains("open url market://search?q=pub:" + Application.companyName, ml_lines);
        f_Do("tap Exit", "wait 1");
        Assert.True(EngineHost.m_quit);
    }

    [Fact]
    public void NoAds_TogglesBannerRoomThatPanelsKeepFree()
    {
        f_Do("wait 1", "tap NoAds", "wait 1");
        Assert.Equal(Color.red, f_Obj("NoAds").GetComponent<SpriteRenderer>().color);
        // Red marks the banner removed, leaving 1% of the screen height as panel offset; white
        // restores 10%. With a 1280-pixel screen that is 12.8 against 128 pixels, turned into
        // world y.
        Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(0f, 0.01f * Screen.height, 0f)).y, C_AnchorADS.mc_this.m_offSetPanel, 4);
        f_Do("tap NoAds", "wait 1");
        Assert.Equal(Color.white, f_Obj("NoAds").GetComponent<SpriteRenderer>().color);
        Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(0f, 0.1f * Screen.height, 0f)).y, C_AnchorADS.mc_this.m_offSetPanel, 4);

        f_Do("tap NoAds", "wait 1", "tap Play", "wait 5");
        // The hand panel then rests 0.2 above the smaller offset.
        Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(0f, 0.01f * Screen.height, 0f)).y + 0.2f, f_Obj("HandPanel").transform.localPosition.y, 3);
    }

    [Fact]
    public void SpriteNail_HandsOutFingerTimesFourPlusShape()
    {
        C_Variable.mc_this.m_idNail = 3;
        Sprite[] _sprites = C_SpriteNail.mc_this.f_SpriteColor(2);
        // Sprites come in the order colour, nail, glare, loaded from the finger's folder with the
        // shape number.
        Assert.Same(Resources.Load<Sprite>("Sprite/Finger_2/Color_3"), _sprites[0]);
        Assert.Same(Resources.Load<Sprite>("Sprite/Finger_2/Nail_3"), _sprites[1]);
        Assert.Same(Resources.Load<Sprite>("Sprite/Finger_2/Glare_3"), _sprites[2]);
        // Finger 2 with shape 3 is 2*4+3 = 11 in the colour array.
        Assert.Same(C_SpriteNail.mc_this.ms_nailColor[11], _sprites[0]);
        Texture2D _texture = C_SpriteNail.mc_this.f_NailDraw(2);
        Assert.Same(Resources.Load<Texture2D>("Sprite/Finger_2/Color_3"), _texture);
        // The texture given for drawing is the colour sprite's own texture, 48 pixels high.
        Assert.Same(_texture, _sprites[0].texture);
        Assert.Equal(48, _texture.height);
    }
}
