// Stand-in for the Unity engine: colliders and the point raycast of Physics2D. 3D colliders only
// take taps; a PolygonCollider2D takes the bounds of its object's sprite.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Collider2D : Behaviour
    {
        internal Vector2 m_size;

        internal bool f_Contains(Vector2 point)
        {
            Vector3 _c = transform.position;
            Vector3 _s = transform.lossyScale;
            return System.Math.Abs(point.x - _c.x) <= m_size.x * System.Math.Abs(_s.x) / 2f
                && System.Math.Abs(point.y - _c.y) <= m_size.y * System.Math.Abs(_s.y) / 2f;
        }
    }

    public class PolygonCollider2D : Collider2D
    {
        internal override void f_Added()
        {
            Sprite _sprite = GetComponent<SpriteRenderer>()?.sprite;
            if (_sprite != null)
            {
                m_size = new Vector2(_sprite.rect.width / _sprite.pixelsPerUnit, _sprite.rect.height / _sprite.pixelsPerUnit);
            }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        // With the zero direction that Vector3.forward becomes, the ray finds the collider under the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = -5)
        {
            foreach (GameObject _g in EngineHost.ml_objects)
            {
                Collider2D _c = _g.GetComponent<Collider2D>();
                if (_c != null && _c.enabled && _g.activeInHierarchy && (layerMask & (1 << _g.layer)) != 0 && _c.f_Contains(origin))
                {
                    return new RaycastHit2D { collider = _c };
                }
            }
            return new RaycastHit2D();
        }
    }
}
