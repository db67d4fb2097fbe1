// The host's part: builds scene 0 in code, every object the scripts' [SerializeField]s and
// FindObjectOfType calls need, wired as their names and comments say. Sprites set in the scene are
// blank ones made here.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class C_Scene
{
    /// <summary>
    /// Shared between builders: f_BuildUI fills it with three rows of eight colour buttons and
    /// f_BuildFingers reads it. For that reason f_BuildUI has to run first. A later call to f_Build
    /// replaces the rows.
    /// </summary>
    static C_SetColorButton[][] ms_colorRows;
    /// <summary>
    /// Set by f_BuildUI and read by f_BuildFingers. It is still null if f_BuildFingers runs before
    /// f_BuildUI.
    /// </summary>
    static C_Instrument mc_instrument;
    /// <summary>
    /// One slot per finger, 0 to 4. f_BuildHand fills the slots and f_BuildFingers hands them over
    /// as mt_decorParent. The array itself is static and is never replaced, so a second f_Build
    /// overwrites its entries.
    /// </summary>
    static readonly Transform[] mt_decorHolders = new Transform[5];

    //======Helpers======
    static GameObject f_Obj(string _name, Transform _parent, float _x, float _y, float _z = 0f, bool _rect = false)
    {
        // _rect picks a RectTransform for objects under the canvas. The parent is set before
        // localPosition, so _x, _y and _z are in the parent's space. With a null parent they are
        // world coordinates.
        GameObject _g = new GameObject(_name, _rect ? typeof(RectTransform) : typeof(Transform));
        _g.transform.parent = _parent;
        _g.transform.localPosition = new Vector3(_x, _y, _z);
        return _g;
    }

    static Sprite f_Blank(string _name)
    {
        // A 1x1 texture with its pivot in the middle. The texture and the sprite both carry _name,
        // and the look command prints that name. Each call makes new objects, so two calls with
        // one name give two different sprites.
        Sprite _s = Sprite.Create(new Texture2D(1, 1) { name = _name }, new Rect(0f, 0f, 1f, 1f), new Vector2(0.5f, 0.5f), Resources.ms_pixelsPerUnit);
        _s.name = _name;
        return _s;
    }

    static SpriteRenderer f_Sprite(GameObject _g, string _sprite)
    {
        SpriteRenderer _r = _g.AddComponent<SpriteRenderer>();
        _r.sprite = f_Blank(_sprite);
        return _r;
    }

    static Image f_Image(GameObject _g, string _sprite)
    {
        Image _i = _g.AddComponent<Image>();
        _i.sprite = f_Blank(_sprite);
        return _i;
    }

    // Sets [SerializeField] values as the scene file would.
    static T f_Add<T>(GameObject _g, params object[] _fields) where T : Component
    {
        // _fields alternates a field name with its value and is read two at a time. For example,
        // ("ms_bgSprite", arr, "ms_bgSpriteRenderer", r) sets one field at a = 0 and the other at
        // a = 2.
        T _c = _g.AddComponent<T>();
        for (int a = 0; a < _fields.Length; a += 2)
        {
            // A name that T does not declare, or a private field of a base class, gives null from
            // GetField, and SetValue then throws. A value of the wrong type also throws. Pairs are
            // set in order, so a later pair with the same name wins.
            typeof(T).GetField((string)_fields[a], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(_c, _fields[a + 1]);
        }
        return _c;
    }

    static AnimationCurve f_Curve(float _from, float _to)
    {
        // Keys at times 0 and 1 only. f_Curve(-760f, -760f) therefore holds -760 the whole time.
        return new AnimationCurve(new Keyframe(0f, _from), new Keyframe(1f, _to));
    }

    // A button the player taps: a sprite, a collider, the script and its slide curve.
    static T f_Button<T>(string _name, Transform _parent, float _x, float _y, params object[] _fields) where T : Component
    {
        GameObject _g = f_Obj(_name, _parent, _x, _y);
        f_Sprite(_g, _name);
        // Every button gets a collider, which the player's tap needs before it will pick the
        // object.
        _g.AddComponent<BoxCollider>();
        // Room for the two default pairs (four entries) ahead of the caller's pairs.
        object[] _all = new object[_fields.Length + 4];
        _all[0] = "ac_muve";
        _all[1] = f_Curve(0f, 1f);
        _all[2] = "mt_trans";
        _all[3] = _g.transform;
        // The caller's pairs come after the defaults, so one naming ac_muve or mt_trans overrides
        // the default.
        Array.Copy(_fields, 0, _all, 4, _fields.Length);
        return f_Add<T>(_g, _all);
    }

    static T[] f_Row<T>(string _name, Transform _parent, int _count) where T : Component
    {
        T[] _row = new T[_count];
        for (int a = 0; a < _count; a++)
        {
            // Eight buttons at 100 px steps: a = 0 sits at -350 and a = 7 at 350, centred on the
            // row.
            GameObject _g = f_Obj(_name + "_" + a, _parent, -350f + a * 100f, 0f, 0f, true);
            f_Image(_g, "ColorButton");
            _row[a] = _g.AddComponent<T>();
        }
        return _row;
    }

    //======Scene 0======
    public static void f_Build()
    {
        // Camera.main finds the camera by the MainCamera tag. The player uses Camera.main to turn
        // world positions into screen points.
        GameObject _camera = f_Obj("Main Camera", null, 0f, 0f, -10f);
        _camera.tag = "MainCamera";
        _camera.AddComponent<Camera>().orthographicSize = 1f;

        // Eight colours, the same count as the buttons in each colour row made by f_Row.
        Color[] _palette =
        {
            new Color(0.9f, 0.1f, 0.2f), new Color(1f, 0.5f, 0.7f), new Color(1f, 0.6f, 0.1f), new Color(1f, 0.9f, 0.2f),
            new Color(0.3f, 0.8f, 0.3f), new Color(0.2f, 0.7f, 0.9f), new Color(0.3f, 0.3f, 0.9f), new Color(0.6f, 0.2f, 0.8f)
        };
        f_Add<C_Variable>(f_Obj("Variable", null, 0f, 0f), "_color", _palette, "mc_handColor", Color.white,
            "ac_scaleFinger", new[] { f_Curve(0f, 1f), f_Curve(1f, 0f) });
        f_Obj("SpriteNail", null, 0f, 0f).AddComponent<C_SpriteNail>();

        // Four child audio sources, each handed to its own field.
        GameObject _saund = f_Obj("SaundMananger", null, 0f, 0f);
        f_Add<C_SaundMananger>(_saund,
            "ma_bg", f_Obj("Music", _saund.transform, 0f, 0f).AddComponent<AudioSource>(),
            "ma_ui", f_Obj("UI", _saund.transform, 0f, 0f).AddComponent<AudioSource>(),
            "ma_other", f_Obj("Other", _saund.transform, 0f, 0f).AddComponent<AudioSource>(),
            "ma_otherLoop", f_Obj("OtherLoop", _saund.transform, 0f, 0f).AddComponent<AudioSource>());

        f_Obj("AnchorADS", null, 0f, 0f).AddComponent<C_AnchorADS>();
        f_Obj("Draw", null, 0f, 0f).AddComponent<C_Draw>();

        // Order matters. f_BuildHand fills mt_decorHolders and f_BuildUI fills ms_colorRows and
        // mc_instrument before f_BuildFingers reads them. f_BuildHand also returns GameBG for the
        // GameManager below.
        f_BuildMeny();
        GameObject _bgGame = f_BuildHand();
        f_BuildUI();
        f_BuildFingers();

        GameObject _photo = f_Obj("PhotoScreen", null, 0f, 0f);
        // The frame is at world z -9 and the photo image is 0.01 nearer the camera, which sits at
        // z -10. The image's SpriteRenderer starts with no sprite.
        GameObject _frame = f_Obj("Frame", _photo.transform, 0f, 0f, -9f);
        f_Sprite(_frame, "Frame");
        GameObject _image = f_Obj("PhotoImage", _frame.transform, 0f, 0f, -0.01f);
        f_Add<C_ScreenchotPhoto>(_photo, "ms_PhotoSpriteRenderer", _image.AddComponent<SpriteRenderer>(),
            "mg_ramka", _frame, "mg_photo", _image);

        GameObject _manager = f_Obj("GameManager", null, 0f, 0f);
        // The preloader is at world z -9.5, which is 0.5 nearer the camera than the photo frame.
        GameObject _preloader = f_Obj("Preloader", _manager.transform, 0f, 0f, -9.5f);
        f_Add<C_GameMananger>(_manager, "mg_bgGame", _bgGame, "mh_preloader", _preloader,
            "mh_spriteRenderer", f_Sprite(_preloader, "Preloader"));
    }

    static void f_BuildMeny()
    {
        GameObject _meny = f_Obj("Meny", null, 0f, 0f);
        // The menu background is at z 1, so the animation child ends up at world z 0.5.
        GameObject _bg = f_Obj("MenyBG", _meny.transform, 0f, 0f, 1f);
        f_Sprite(_bg, "MenyBG");

        GameObject _animation = f_Obj("MenyAnimation", _bg.transform, 0f, 0f, -0.5f);
        // The panels start at y 1.5 and -1.5, the same values at which ac_muvePanel_0 and
        // ac_muvePanel_1 begin.
        Transform[] _panels = { f_Obj("MenyPanel_0", _animation.transform, 0f, 1.5f).transform, f_Obj("MenyPanel_1", _animation.transform, 0f, -1.5f).transform };
        Transform[] _stars = new Transform[3];
        Transform[] _decor = new Transform[3];
        C_BleskStar[] _blesk = new C_BleskStar[3];
        for (int a = 0; a < 3; a++)
        {
            // Stars and decor sit at x -0.3, 0 and 0.3. The glints below sit at -0.2, 0 and 0.2,
            // raised 0.2.
            _stars[a] = f_Obj("Star_" + a, _panels[0], -0.3f + a * 0.3f, 0f).transform;
            _decor[a] = f_Obj("MenyDecor_" + a, _panels[1], -0.3f + a * 0.3f, 0f).transform;
            GameObject _b = f_Obj("Blesk_" + a, _panels[0], -0.2f + a * 0.2f, 0.2f);
            // ac_rotate rises to 0.3 at half time and falls back to 0.
            _blesk[a] = f_Add<C_BleskStar>(_b, "mt_trans", _b.transform, "ms_sprite", f_Sprite(_b, "Blesk"),
                "ac_rotate", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 0.3f), new Keyframe(1f, 0f)));
            f_Sprite(_stars[a].gameObject, "Star");
            f_Sprite(_decor[a].gameObject, "MenyDecor");
        }
        f_Sprite(_panels[0].gameObject, "MenyPanel_0");
        f_Sprite(_panels[1].gameObject, "MenyPanel_1");
        GameObject _brush = f_Obj("Brush", _panels[1], 0.3f, 0.2f);
        f_Sprite(_brush, "Brush");
        C_MenyAnimation _menyAnimation = f_Add<C_MenyAnimation>(_animation, "c_blesk", _blesk, "mt_panel", _panels,
            "mt_star", _stars, "mt_decor", _decor, "mt_brush", _brush.transform,
            "ac_muvePanel_0", f_Curve(1.5f, 0.45f), "ac_muvePanel_1", f_Curve(-1.5f, -0.55f),
            "ac_rotateStar", f_Curve(0f, 1f), "ac_skaleDecor", f_Curve(1f, 1.2f), "ac_workBrush", f_Curve(0f, 0.2f));

        Transform _left = f_Obj("MenyLeftAnchor", _bg.transform, 0f, 0f).transform;
        Transform _right = f_Obj("MenyRightAnchor", _bg.transform, 0f, 0f).transform;
        // NoAds shares the spot (0.2, -0.15) under the right anchor with the Rating button.
        GameObject _ads = f_Obj("NoAds", _right, 0.2f, -0.15f);
        // The ADS button is built with f_Add rather than f_Button, so it also sets ms_spriteRen
        // and mc_collider. Its ac_muve and mt_trans are passed by hand.
        f_Add<C_MG_Meny>(_meny, "c_menyAnimation", _menyAnimation, "mg_bg", _bg, "mt_leftAnchor", _left, "mt_rightAnchor", _right,
            "c_buttonPlay", f_Button<C_ButtonPlay>("Play", _bg.transform, 0f, 1.3f),
            "c_buttonExit", f_Button<C_ButtonExit>("Exit", _left, -0.2f, -0.15f),
            "c_buttonRating", f_Button<C_ButtonRating>("Rating", _right, 0.2f, -0.15f),
            "c_buttonDradetec", f_Button<C_ButtonDradetec>("Site", _right, 0.2f, -0.35f),
            "c_buttonADS", f_Add<C_ButtonADS>(_ads, "ac_muve", f_Curve(0f, 1f), "ms_spriteRen", f_Sprite(_ads, "NoAds"),
                "mc_collider", _ads.AddComponent<BoxCollider>(), "mt_trans", _ads.transform));
    }

    static GameObject f_BuildHand()
    {
        // At z 5 this is the farthest object from the camera.
        GameObject _bgGame = f_Obj("GameBG", null, 0f, 0f, 5f);
        Sprite[] _backgrounds = new Sprite[5];
        for (int a = 0; a < 5; a++)
        {
            _backgrounds[a] = f_Blank("BG_" + a);
        }
        // The renderer starts with its own blank named BG_0, which is a different Sprite object
        // from _backgrounds[0].
        f_Add<C_BG>(_bgGame, "ms_bgSprite", _backgrounds, "ms_bgSpriteRenderer", f_Sprite(_bgGame, "BG_0"));

        // y -0.71 is where ac_muveY and ac_gallary begin.
        GameObject _hand = f_Obj("Hand", _bgGame.transform, 0f, -0.71f, -1f);
        f_Sprite(_hand, "Hand");
        f_Add<C_HandColor>(_hand, "mc_handColor", new[] { Color.white, new Color(1f, 0.85f, 0.7f), new Color(0.8f, 0.6f, 0.45f), new Color(0.5f, 0.35f, 0.25f) });

        C_ButtonFinger[] _buttons = new C_ButtonFinger[5];
        SpriteRenderer[] _color = new SpriteRenderer[5], _nail = new SpriteRenderer[5], _glare = new SpriteRenderer[5];
        for (int a = 0; a < 5; a++)
        {
            // Fingers at x -0.3, -0.15, 0, 0.15 and 0.3.
            float _x = -0.3f + a * 0.15f;
            // Local z steps toward the camera: colour -0.01, nail -0.02, glare -0.03, decor -0.05
            // and the finger button -0.1, so the collider is nearest.
            _color[a] = f_Sprite(f_Obj("HandNailColor_" + a, _hand.transform, _x, 0.45f, -0.01f), "Color_0");
            _nail[a] = f_Sprite(f_Obj("HandNail_" + a, _hand.transform, _x, 0.45f, -0.02f), "Nail_0");
            _glare[a] = f_Sprite(f_Obj("HandGlare_" + a, _hand.transform, _x, 0.45f, -0.03f), "Glare_0");
            mt_decorHolders[a] = f_Obj("HandDecor_" + a, _hand.transform, _x, 0.45f, -0.05f).transform;
            GameObject _b = f_Obj("Finger_" + a, _hand.transform, _x, 0.45f, -0.1f);
            _b.AddComponent<BoxCollider>();
            Transform[] _rings = { f_Obj("Ring_" + a + "_0", _b.transform, 0f, 0f).transform, f_Obj("Ring_" + a + "_1", _b.transform, 0f, 0f).transform };
            f_Sprite(_rings[0].gameObject, "Ring");
            f_Sprite(_rings[1].gameObject, "Ring");
            // _idFinger matches the array index 0 to 4.
            _buttons[a] = f_Add<C_ButtonFinger>(_b, "mt_fingerTarget", _rings, "_idFinger", a);
        }
        // The three arrays are indexed by finger, like _buttons.
        f_Add<C_NailForm>(f_Obj("NailForm", _hand.transform, 0f, 0f), "ms_fingerColor", _color, "ms_fingerNail", _nail, "ms_fingerGlare", _glare);

        f_Add<C_HandConstructor>(f_Obj("HandConstructor", null, 0f, 0f), "c_buttonFinger", _buttons, "mg_hand", _hand,
            "mt_handTransform", _hand.transform, "ma_handAnimation", _hand.AddComponent<Animator>(),
            "ac_muveX", f_Curve(0f, 0f), "ac_muveY", f_Curve(-0.71f, 0f), "ac_scale", f_Curve(1f, 1f),
            "ac_rotate", f_Curve(0f, 0f), "ac_gallary", f_Curve(-0.71f, -3f));
        return _bgGame;
    }

    static void f_BuildUI()
    {
        GameObject _ui = f_Obj("UI", null, 0f, 0f, -2f);
        Transform _left = f_Obj("LeftAnchor", _ui.transform, 0f, 0f).transform;
        Transform _right = f_Obj("RightAnchor", _ui.transform, 0f, 0f).transform;
        // The panel sits at world z -5, and y -1.2 is where ac_muve begins.
        GameObject _panel = f_Obj("HandPanel", _ui.transform, 0f, -1.2f, -3f);
        string[] _names = { "NailShape", "Background", "HandColor" };
        for (int a = 0; a < 3; a++)
        {
            GameObject _b = f_Obj(_names[a], _panel.transform, -0.3f + a * 0.3f, 0f);
            f_Sprite(_b, _names[a]);
            _b.AddComponent<BoxCollider>();
            // _idButton follows the order of _names: 0 NailShape, 1 Background, 2 HandColor.
            _b.AddComponent<C_MenyPanelButton>()._idButton = a;
        }

        Transform _canvas = f_Obj("Canvas", null, 0f, 0f, 0f, true).transform;
        C_PanelCanvasColor[] _colorPanels = new C_PanelCanvasColor[3];
        string[] _rows = { "LackColor", "StarColor", "OrnamentColor" };
        C_SetColorButton[][] _buttons = new C_SetColorButton[3][];
        for (int a = 0; a < 3; a++)
        {
            // The panels sit at y -760 and their ac_muve stays at -760.
            GameObject _p = f_Obj("ColorPanel_" + a, _canvas, 0f, -760f, 0f, true);
            _buttons[a] = f_Row<C_SetColorButton>(_rows[a], _p.transform, 8);
            _colorPanels[a] = f_Add<C_PanelCanvasColor>(_p, "ms_scroll", _p.AddComponent<ScrollRect>(), "mt_trans", _p.transform, "ac_muve", f_Curve(-760f, -760f));
        }
        // Row 0 is LackColor, 1 StarColor and 2 OrnamentColor, the order f_BuildFingers relies on.
        ms_colorRows = _buttons;

        GameObject _lack = f_Obj("LackPanel", _canvas, 0f, -760f, 0f, true);
        f_Image(_lack, "LackPanel");
        GameObject _instrument = f_Obj("Instrument", _lack.transform, 0f, 0f, 0f, true);
        string[] _tools = { "ToolBrush", "ToolPattern", "ToolSpray", "ToolEraser" };
        RectTransform[] _toolTransforms = new RectTransform[4];
        for (int a = 0; a < 4; a++)
        {
            // Tools at x -300, -150, 0 and 150.
            GameObject _t = f_Obj(_tools[a], _instrument.transform, -300f + a * 150f, 0f, 0f, true);
            f_Image(_t, _tools[a]);
            _toolTransforms[a] = (RectTransform)_t.transform;
        }
        // The brush and both spray slots share this one array object.
        Sprite[] _glares = { f_Blank("Glare"), f_Blank("GlareStars") };
        // Only the brush (tool 0) and the spray (tool 2) get a C_ButtonPanelBrush. The brush sets
        // only the _0 fields, while the spray also sets the _1 fields.
        GameObject _brush = _toolTransforms[0].gameObject, _spray = _toolTransforms[2].gameObject;
        C_ButtonPanelBrush[] _panelBrush =
        {
            f_Add<C_ButtonPanelBrush>(_brush, "mi_image_0", f_Image(f_Obj("BrushColor", _brush.transform, 0f, 0f, 0f, true), "BrushColor"),
                "mi_blesk_0", f_Image(f_Obj("BrushGlare", _brush.transform, 0f, 0f, 0f, true), "Glare"), "ms_blesk_0", _glares),
            f_Add<C_ButtonPanelBrush>(_spray, "mi_image_0", f_Image(f_Obj("SprayColor", _spray.transform, 0f, 0f, 0f, true), "SprayColor"),
                "mi_image_1", f_Image(f_Obj("SprayColor_1", _spray.transform, 0f, 0f, 0f, true), "SprayColor"),
                "mi_blesk_0", f_Image(f_Obj("SprayGlare", _spray.transform, 0f, 0f, 0f, true), "Glare"), "ms_blesk_0", _glares,
                "mi_blesk_1", f_Image(f_Obj("SprayGlare_1", _spray.transform, 0f, 0f, 0f, true), "Glare"), "ms_blesk_1", _glares)
        };
        mc_instrument = f_Add<C_Instrument>(_instrument, "mt_transform", _toolTransforms,
            "c_buttonPanelBrush", _panelBrush, "ac_muveBrush", f_Curve(0f, 0.5f));
        GameObject _select = f_Obj("Select", _instrument.transform, 0f, 0f, 0f, true);
        f_Image(_select, "Select");
        _select.AddComponent<C_SelectMuve>().mt_trans = (RectTransform)_select.transform;

        // Back and Home share one spot under the left anchor, and Next and Photo share one under
        // the right. The last two fields are both C_PanelCanvasDecor, built from StickerPanel and
        // DecorPanel.
        f_Add<C_UIController>(_ui, "mt_leftAnchor", _left, "mt_rightAnchor", _right,
            "c_buttonBack", f_Button<C_ButtonBack>("Back", _left, -0.7f, -0.15f),
            "c_buttonHome", f_Button<C_ButtonHome>("Home", _left, -0.7f, -0.15f),
            "c_buttonNext", f_Button<C_ButtonNext>("Next", _right, 0.7f, -0.15f),
            "c_buttonPhoto", f_Button<C_ButtonPhoto>("Photo", _right, 0.7f, -0.15f),
            "c_panelMuver", f_Add<C_PanelMuver>(_panel, "ac_muve", f_Curve(-1.2f, -0.6f), "mt_trans", _panel.transform),
            "c_panelCanvasLack", f_Add<C_PanelCanvasLack>(_lack, "mt_trans", _lack.transform, "ac_muve", f_Curve(-760f, -760f)),
            "c_panelCanvasColor", _colorPanels,
            "c_panelCanvasOrnament", f_Panel<C_PanelCanvasOrnament>("OrnamentPanel", _canvas),
            "c_panelCanvasOrnamentNext", f_Panel<C_PanelCanvasOrnamentNext>("OrnamentNextPanel", _canvas),
            "c_panelCanvasDecor", f_Panel<C_PanelCanvasDecor>("StickerPanel", _canvas),
            "c_panelCanvasDrawing", f_Panel<C_PanelCanvasDecor>("DecorPanel", _canvas));
    }

    // A sliding canvas panel with a scrolled list, hidden below the screen.
    static T f_Panel<T>(string _name, Transform _canvas) where T : Component
    {
        // The panel starts at y -760 and its curve holds -760. T must declare ms_scroll, mt_trans
        // and ac_muve.
        GameObject _p = f_Obj(_name, _canvas, 0f, -760f, 0f, true);
        f_Image(_p, _name);
        return f_Add<T>(_p, "ms_scroll", _p.AddComponent<ScrollRect>(), "mt_trans", _p.transform, "ac_muve", f_Curve(-760f, -760f));
    }

    static void f_BuildFingers()
    {
        GameObject _controller = f_Obj("FingerController", null, 0f, 0f);
        C_Finger[] _fingers = new C_Finger[5];
        GameObject[] _objects = new GameObject[5];
        for (int a = 0; a < 5; a++)
        {
            // All five start at the same spot, y -3, where ac_muveFinger begins.
            GameObject _f = f_Obj("PaintFinger_" + a, _controller.transform, 0f, -3f, -5f);
            GameObject _nail = f_Obj("Nail_" + a, _f.transform, 0f, 0.8f, -0.01f);
            // The tag and layer are set here only for the nails.
            _nail.tag = "Nail";
            _nail.layer = 8;
            // ms_fingerColorTail is on the finger itself. ms_fingerColor is on the nail, and the
            // nail shape and glare are siblings at the nail's height with stepped z.
            _fingers[a] = f_Add<C_Finger>(_f, "mg_nail", _nail, "mt_nailTransform", _nail.transform,
                "ms_fingerColorTail", f_Sprite(_f, "Finger"), "ms_fingerColor", f_Sprite(_nail, "NailColor"),
                "ms_fingerNail", f_Sprite(f_Obj("NailShape_" + a, _f.transform, 0f, 0.8f, -0.02f), "Nail"),
                "ms_fingerGlare", f_Sprite(f_Obj("NailGlare_" + a, _f.transform, 0f, 0.8f, -0.03f), "Glare"),
                "ac_muveFinger", f_Curve(-3f, -1f));
            _objects[a] = _f;
        }

        GameObject _ornament = f_Obj("Ornament", null, 0f, 0f);
        GameObject _decors = f_Obj("Decors", null, 0f, 0f);
        GameObject _template = f_Obj("Decor", _decors.transform, 0f, 0f);
        f_Sprite(_template, "Decor");
        _template.AddComponent<BoxCollider>();
        f_Add<C_DecorMuve>(_template, "mt_ray", f_Obj("RayPoint", _template.transform, 0f, 0f).transform);
        // The template is deactivated after it is set up, so the player's tap never picks it.
        _template.SetActive(false);
        // Same x and y as the paint fingers, but 1 nearer the camera.
        GameObject _sticker = f_Obj("Sticker", _decors.transform, 0f, -3f, -6f);
        f_Sprite(_sticker, "Sticker");
        _sticker.AddComponent<BoxCollider>();
        _sticker.AddComponent<C_Nakleici>();

        // The colour rows go in the order they were stored: lack, stars, ornament.
        f_Add<C_MG_FingerController>(_controller, "c_finger", _fingers, "c_ornament", _ornament.AddComponent<C_Ornament>(),
            "c_decor", f_Add<C_Decor>(_decors, "mg_decor", _template, "mg_nakleici", _sticker),
            "c_instrument", mc_instrument, "mg_fingers", _objects, "mt_decorParent", mt_decorHolders,
            "mg_ornament", _ornament, "mg_decor", _decors,
            "c_colorLack", ms_colorRows[0], "c_colorLackStars", ms_colorRows[1],
            "c_colorOrnament", ms_colorRows[2]);
    }
}
