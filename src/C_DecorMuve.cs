/*
 * Handles a draggable decoration piece that attaches to a nail. It is spawned through
 * f_ActivDecorMuve, which removes the previous piece on the current finger and immediately tests
 * its drop point. Dropping means a 2D raycast from mt_ray against layer 8. A hit on a "Nail"
 * collider parents the piece to that nail and registers it with C_MG_FingerController. Any other
 * outcome destroys the piece. The finger later moves it with f_SetNail and can freeze it with
 * f_OffDecor.
 */
using UnityEngine;

public class C_DecorMuve : MonoBehaviour
{

    [SerializeField] private Transform mt_ray;

    private SpriteRenderer ms_spriteRenderer;
    private Transform mt_trans;

    private bool _activ;
    private RaycastHit2D mr_hit;

    /// <summary>
    /// The placement test runs straight away, so a piece spawned away from a nail is destroyed at
    /// once.
    /// </summary>
    public void f_ActivDecorMuve(int _id)
    {
        ms_spriteRenderer = GetComponent<SpriteRenderer>();
        ms_spriteRenderer.sprite = C_SpriteNail.mc_this.f_DecorSprite(_id);
        mt_trans = transform;
        _activ = true;
        C_MG_FingerController.mc_this.f_ClearWorkDecor();
        C_SaundMananger.mc_this.f_Clik(6);
        f_RayUp();
    }
    private void OnMouseDown()
    {
        // Picking a piece up again is allowed only at level step 6.
        if (C_Variable.mc_this.m_idStepLevel == 6)
        {
            _activ = true;
        }
    }
    private void OnMouseDrag()
    {
        if (_activ)
        {
            Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            _pos.z = mt_trans.position.z;
            // Keeps the piece's z and lifts it 0.15 units above the pointer.
            mt_trans.position = new Vector3(_pos.x, _pos.y + 0.15f, _pos.z);
        }
    }

    private void OnMouseUp()
    {
        f_RayUp();
    }

    private void f_RayUp()
    {
        _activ = false;
        mr_hit = Physics2D.Raycast(mt_ray.position, Vector3.forward, 1f, (1 << 8));
        if (mr_hit.collider != null)
        {
            if (mr_hit.collider.CompareTag("Nail"))
            {
                C_SaundMananger.mc_this.f_Clik(8);
                mt_trans.parent = mr_hit.collider.transform;
                // Each registered piece gets a z 0.01 smaller than the last. For a nail at z 0,
                // the first piece goes to -0.21 and the second to -0.22.
                float _z = mr_hit.collider.transform.position.z - 0.2f + C_MG_FingerController.mc_this.f_AddFingerWorkDecor(this);
                mt_trans.position = new Vector3(mt_trans.position.x, mt_trans.position.y, _z);
            }
            else
            {
                Destroy(gameObject);
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void f_OffDecor()
    {
        _activ = false;
        GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Carries the old local position over to the new parent, then resets scale to 1 and rotation
    /// to identity.
    /// </summary>
    public void f_SetNail(Transform _parent)
    {
        Vector3 _pos = mt_trans.localPosition;
        mt_trans.parent = _parent;
        mt_trans.localPosition = _pos;
        mt_trans.localScale = new Vector3(1f, 1f, 1f);
        mt_trans.localRotation = new Quaternion(0f, 0f, 0f, 1f);
    }

    public void f_Delited()
    {
        Destroy(gameObject);
    }
}
