// Stand-in for the Unity engine: sprites, textures, the orthographic camera, the animator, audio and
// Resources. Nothing is rendered and no sound is played; effects are printed.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum TextureFormat
    {
        ARGB32 = 5
    }

    public class Texture2D : Object
    {
        static int ms_nextHandle;
        readonly int m_handle = ++ms_nextHandle;
        internal byte[] m_png;
        public int width, height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height)
        {
        }

        public byte[] EncodeToPNG()
        {
            // Returns the bytes of the file the texture was loaded from, or null for a texture
            // built by a constructor; unlike Unity, pixels that were read or changed are never
            // encoded.
            return m_png;
        }

        public IntPtr GetNativeTexturePtr()
        {
            return new IntPtr(m_handle);
        }

        /// <summary>
        /// The body is empty, so no pixels are copied, unlike Unity, which reads them from the
        /// active render target.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }
    }

    public class RenderTexture : Object
    {
        public static RenderTexture active;

        public RenderTexture(int width, int height, int depth)
        {
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public float pixelsPerUnit;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit, name = texture.name };
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public RenderTexture targetTexture;

        public static Camera main
        {
            // Returns the first camera on an active object, enabled or not and of any tag, unlike
            // Unity, which wants an enabled camera tagged MainCamera.
            get { return Object.FindObjectOfType<Camera>(); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 _c = transform.position;
            float _h = orthographicSize * 2f;
            float _w = _h * Screen.width / Screen.height;
            return new Vector3(_c.x + (position.x / Screen.width - 0.5f) * _w, _c.y + (position.y / Screen.height - 0.5f) * _h, _c.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 _c = transform.position;
            float _h = orthographicSize * 2f;
            float _w = _h * Screen.width / Screen.height;
            return new Vector3(((position.x - _c.x) / _w + 0.5f) * Screen.width, ((position.y - _c.y) / _h + 0.5f) * Screen.height, position.z - _c.z);
        }

        public void Render()
        {
        }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
            EngineHost.f_Print("animator " + gameObject.name + " trigger " + name);
        }

        public void ResetTrigger(string name)
        {
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        float m_end = -1f;
        public AudioClip clip;
        public float volume = 1f;

        public bool isPlaying
        {
            get { return Time.m_time < m_end; }
        }

        public void Play()
        {
            if (clip != null)
            {
                m_end = Time.m_time + clip.length;
                EngineHost.f_Print("sound " + gameObject.name + ": " + clip.name);
            }
        }

        public void Stop()
        {
            m_end = -1f;
        }
    }

    // Reads Resources/<path>.png or .wav beside the build; a sprite and a texture of one path share
    // the texture.
    public static class Resources
    {
        public const float ms_pixelsPerUnit = 100f;
        static readonly Dictionary<string, Object> ms_loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            string _key = typeof(T).Name + ":" + path;
            if (!ms_loaded.TryGetValue(_key, out Object _o))
            {
                _o = f_Read(typeof(T), path);
                ms_loaded[_key] = _o;
            }
            return _o as T;
        }

        static Object f_Read(Type type, string path)
        {
            string _file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string _name = Path.GetFileName(path);
            if (type == typeof(AudioClip))
            {
                if (!File.Exists(_file + ".wav"))
                {
                    return null;
                }
                byte[] _wav = File.ReadAllBytes(_file + ".wav");
                // Byte rate sits at offset 28 of the format chunk; the data size follows "data".
                int _byteRate = BitConverter.ToInt32(_wav, 28);
                int _data = 12;
                while (_wav[_data] != 'd' || _wav[_data + 1] != 'a' || _wav[_data + 2] != 't' || _wav[_data + 3] != 'a')
                {
                    _data += 8 + BitConverter.ToInt32(_wav, _data + 4);
                }
                return new AudioClip { name = _name, length = (float)BitConverter.ToInt32(_wav, _data + 4) / _byteRate };
            }
            if (type == typeof(Sprite))
            {
                Texture2D _t = Load<Texture2D>(path);
                return _t == null ? null : Sprite.Create(_t, new Rect(0f, 0f, _t.width, _t.height), new Vector2(0.5f, 0.5f), ms_pixelsPerUnit);
            }
            if (!File.Exists(_file + ".png"))
            {
                return null;
            }
            byte[] _png = File.ReadAllBytes(_file + ".png");
            // Width and height are the big-endian words of the IHDR chunk.
            return new Texture2D(f_BigEndian(_png, 16), f_BigEndian(_png, 20)) { m_png = _png, name = _name };
        }

        static int f_BigEndian(byte[] data, int offset)
        {
            return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
        }
    }
}
