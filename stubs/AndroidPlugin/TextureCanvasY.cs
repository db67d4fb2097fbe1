// Stand-in for the Android paint plugin's Java class com.plugin.draw.mylibrary.TextureCanvasY (a
// renderer is not rebuilt): it keeps the brush and prints one line for each thing it draws.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace com.plugin.draw.mylibrary
{
    public class TextureCanvasY
    {
        public Color m_color;
        public bool m_stars;
        public float m_width;
        public float m_scale = 1f;
        public bool m_eraser, m_spray;
        public byte[] m_pattern, m_ornament;
        public readonly List<string> ml_draw = new List<string>();
        readonly List<string> ml_points = new List<string>();

        public string f_Mode()
        {
            if (m_eraser)
            {
                return "eraser";
            }
            if (m_ornament != null)
            {
                return "ornament " + f_Size(m_ornament);
            }
            if (m_pattern != null)
            {
                return "pattern " + f_Size(m_pattern);
            }
            return m_spray ? "spray" : "paint";
        }

        static string f_Size(byte[] png)
        {
            int _w = (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19];
            int _h = (png[20] << 24) | (png[21] << 16) | (png[22] << 8) | png[23];
            return _w + "x" + _h;
        }

        string f_Colour()
        {
            return m_color + (m_stars ? " with stars" : "");
        }

        void f_Draw(string line)
        {
            ml_draw.Add(line);
            EngineHost.f_Print("canvas " + line);
        }

        public void initPaint(float r, float g, float b, float a, int diameter, int idDraw, float scale)
        {
            m_color = new Color(r, g, b, a);
            m_width = diameter;
            m_scale = scale;
        }

        public void addBitmap(int x, int y, byte[] bitmap, int textureHandle)
        {
            f_Draw("nail bitmap " + f_Size(bitmap) + " at (" + x + ", " + y + ") into texture " + textureHandle);
        }

        public void setStars(byte[] bitmap)
        {
        }

        public void setStrokeWidth(float width)
        {
            m_width = width;
        }

        public void setColor(float r, float g, float b, float a, bool stars)
        {
            m_color = new Color(r, g, b, a);
            m_stars = stars;
            m_eraser = false;
            m_pattern = null;
        }

        public void setEraser()
        {
            m_eraser = true;
        }

        public void setSpray(float density, bool spray)
        {
            m_spray = spray;
        }

        public void setObstraction(byte[] bitmap, float width)
        {
            m_pattern = bitmap;
            m_eraser = false;
        }

        public void touchDown(float x, float y)
        {
            ml_points.Clear();
            touchDragg(x, y);
        }

        public void touchDragg(float x, float y)
        {
            ml_points.Add(string.Format(CultureInfo.InvariantCulture, "({0:F0}, {1:F0})", x / m_scale, y / m_scale));
        }

        public void touchUp(float x, float y)
        {
            touchDragg(x, y);
            f_Draw("stroke " + f_Mode() + " " + f_Colour() + " width " + m_width + " points " + string.Join(" ", ml_points));
        }

        public void fillColor(int index)
        {
            f_Draw("fill " + f_Colour());
        }

        public void setOrnament(byte[] bitmap)
        {
            m_ornament = bitmap;
        }

        public void setOrnamentNext(byte[] bitmap)
        {
            m_ornament = bitmap;
        }

        public void setOrnamentColor(float r, float g, float b, float a)
        {
            m_color = new Color(r, g, b, a);
            f_Draw("ornament " + f_Size(m_ornament) + " " + m_color);
        }

        public void setOrnamentColor()
        {
            f_Draw("ornament " + f_Size(m_ornament) + " in its own colours");
        }

        public void setNakleici(byte[] bitmap, int x, int y)
        {
            f_Draw("sticker " + f_Size(bitmap) + " at (" + x + ", " + y + ")");
        }

        public void setNakleiciClear(byte[] bitmap)
        {
            f_Draw("sticker layer cleared with " + f_Size(bitmap));
        }
    }
}
