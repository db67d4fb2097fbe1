/*
 * Wraps an Android Java drawing object, created once per instance. Each method forwards its
 * arguments by method name through AndroidJavaObject.Call. Colours travel as four float channels
 * and images as byte arrays, and the fill check returns a Java bool. The ornament setters add
 * their own logic, choosing between the shared C_Variable colour and a no-argument
 * setOrnamentColor call. The class needs an Android runtime where the Java class can be loaded.
 */
using UnityEngine;

public class DrawPlagin
{
    readonly AndroidJavaObject _androidJavaObject;

    public DrawPlagin()
    {
        
        _androidJavaObject = new AndroidJavaObject("com.plugin.draw.mylibrary.TextureCanvasY");
    }

    public void f_Start(Color color, int diameter, int idDraw)
    {
        // The last argument scales by screen height against 1280. For example, a 1920-pixel height
        // passes 1.5 and a 720-pixel height passes 0.5625.
        _androidJavaObject.Call("initPaint", color.r, color.g, color.b, color.a, diameter, idDraw,Screen.height/1280f);
    }

    public void f_TouchDown(float x, float y)
    {
        _androidJavaObject.Call("touchDown", x, y);
    }

    public void f_TouchDragg(float x, float y)
    {
        _androidJavaObject.Call("touchDragg", x, y);
    }

    public void f_TouchUp(float x, float y)
    {
        _androidJavaObject.Call("touchUp", x, y);
    }

    public void f_SetColor(Color color, bool _stars)
    {
        _androidJavaObject.Call("setColor", color.r, color.g, color.b, color.a, _stars);
    }

    public void f_SetEraser()
    {
        _androidJavaObject.Call("setEraser");
    }

    public void f_SetStrokeWidth(float width)
    {
        _androidJavaObject.Call("setStrokeWidth", width);
    }

    public bool f_FilledOn(int index,float value)
    {
        // Returns the Java method's boolean result directly.
        return _androidJavaObject.Call<bool>("isFilledOn", index, value);
    }

    public void f_FillColor(int index)
    {
        _androidJavaObject.Call("fillColor", index);
    }

    public void f_InitPaint(Color color, int width, int mode)
    {
        // Uses the same Java method name as f_Start but without the scale argument, so the call
        // resolves to the matching Java signature.
        _androidJavaObject.Call("initPaint", color.r, color.g, color.b, color.a, width, mode);
    }

    public void f_AddBitmap(int x, int y, byte[] bitmapArray, int textureHandle)
    {
        _androidJavaObject.Call("addBitmap", x, y, bitmapArray, textureHandle);
    }

    public void f_RestartPaint(byte[] bitmapArray, int textureHandle)
    {
        _androidJavaObject.Call("restartPaint", bitmapArray, textureHandle);
    }

    public void f_SetObstraction(byte[] bitmapArray,float _width)
    {
        _androidJavaObject.Call("setObstraction", bitmapArray, _width);
    }

    public void f_SetOrnament(byte[] bitmapArray, bool _activColor)
    {
        _androidJavaObject.Call("setOrnament", bitmapArray);
        if (_activColor)
        {
            // With the flag set, the colour comes from C_Variable.mc_this._usedColor, so
            // C_Variable must be initialised before this call.
            f_SetOrnamentColor(C_Variable.mc_this._usedColor);
        }
        else
        {
            _androidJavaObject.Call("setOrnamentColor");
        }
    }

    public void f_SetOrnamentNext(byte[] bitmapArray, bool _activColor)
    {
        // Mirrors f_SetOrnament, but forwards to setOrnamentNext before applying the same colour
        // choice.
        _androidJavaObject.Call("setOrnamentNext", bitmapArray);
        if (_activColor)
        {
            f_SetOrnamentColor(C_Variable.mc_this._usedColor);
        }
        else
        {
            _androidJavaObject.Call("setOrnamentColor");
        }
    }

    public void f_SetNakleici(byte[] bitmapArray, int _x, int _y)
    {
        _androidJavaObject.Call("setNakleici", bitmapArray, _x, _y);
    }

    public void f_SetNakleiciClear(byte[] bitmapArray)
    {
        _androidJavaObject.Call("setNakleiciClear", bitmapArray);
    }

    public void f_SetOrnamentColor(Color _color)
    {
        _androidJavaObject.Call("setOrnamentColor", _color.r, _color.g, _color.b, _color.a);
    }

    public void f_SetImage(byte[] bitmapArray,int x,int y)
    {
        _androidJavaObject.Call("setImage", bitmapArray, x, y);
    }

    public void f_SetStars(byte[] bitmapArray)
    {
        _androidJavaObject.Call("setStars", bitmapArray);
    }

    public void f_SetMask(bool _activ)
    {
        // Forwards to the Java setSpray method with a fixed first argument of 80 and the given
        // flag.
        _androidJavaObject.Call("setSpray", 80f, _activ);
    }

}
