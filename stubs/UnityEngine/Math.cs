// Stand-in for the Unity engine: vectors, rotations, colours, rectangles, curves and random numbers.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0f, 0f); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3(float x, float y) : this(x, y, 0f)
        {
        }

        public static Vector3 zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        public static Vector3 forward
        {
            get { return new Vector3(0f, 0f, 1f); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    // Scripts set components directly (z with w = 1); rotations use the normalised value.
    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0f, 0f, 0f, 1f); }
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            float _n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            if (_n == 0f)
            {
                return v;
            }
            Quaternion _q = new Quaternion(q.x / _n, q.y / _n, q.z / _n, q.w / _n);
            Quaternion _r = _q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(_q);
            return new Vector3(_r.x, _r.y, _r.z);
        }

        public static Quaternion Inverse(Quaternion q)
        {
            float _n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            return new Quaternion(-q.x / _n, -q.y / _n, -q.z / _n, q.w / _n);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        public static Color red
        {
            get { return new Color(1f, 0f, 0f, 1f); }
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static bool operator ==(Color a, Color b)
        {
            // Components are compared exactly, unlike Unity, whose Color equality tolerates tiny
            // differences.
            return a.r == b.r && a.g == b.g && a.b == b.b && a.a == b.a;
        }

        public static bool operator !=(Color a, Color b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Color _c && this == _c;
        }

        public override int GetHashCode()
        {
            return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    // Interpolates linearly between its keys and holds the end values outside them.
    public class AnimationCurve
    {
        readonly List<Keyframe> ml_keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            ml_keys = new List<Keyframe>(keys);
        }

        public float Evaluate(float time)
        {
            // An empty curve throws here, unlike Unity, which returns 0. Unity also gives keys
            // made from time and value smooth tangents, so its values between keys differ from
            // these straight lines.
            if (time <= ml_keys[0].time)
            {
                return ml_keys[0].value;
            }
            for (int a = 1; a < ml_keys.Count; a++)
            {
                if (time <= ml_keys[a].time)
                {
                    Keyframe _k0 = ml_keys[a - 1];
                    Keyframe _k1 = ml_keys[a];
                    return _k0.value + (_k1.value - _k0.value) * (time - _k0.time) / (_k1.time - _k0.time);
                }
            }
            return ml_keys[ml_keys.Count - 1].value;
        }

        public int MoveKey(int index, Keyframe key)
        {
            ml_keys[index] = key;
            ml_keys.Sort((a, b) => a.time.CompareTo(b.time));
            return ml_keys.IndexOf(key);
        }
    }

    public static class Random
    {
        static readonly System.Random ms_random = new System.Random();

        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so max itself never comes out, unlike Unity's float Range,
            // which includes it.
            return min + (float)ms_random.NextDouble() * (max - min);
        }
    }
}
