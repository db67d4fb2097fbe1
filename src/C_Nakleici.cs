/*
 * Handles a draggable sticker that is stamped into the nail drawing. Dropping it casts a 2D ray
 * from its position. A "Nail" hit stamps it through C_Draw at its screen position and hides the
 * sprite. Any other outcome sends it back to (0, -3). Picking it up again at level step 5 shows
 * the sprite and calls C_Draw's sticker clear, so it can be moved and stamped again.
 */
using UnityEngine;

public class C_Nakleici : MonoBehaviour
{


    private SpriteRenderer ms_spriteRenderer;
    private Transform mt_trans;

    private bool _activ;
    private RaycastHit2D mr_hit;
    /// <summary>
    /// The sticker id is kept so the stamp and its width offset use the same sprite.
    /// </summary>
    private int m_id;

    public void f_ActivDecorMuve(int _id)
    {
        m_id = _id;
        ms_spriteRenderer = GetComponent<SpriteRenderer>();
        ms_spriteRenderer.sprite = C_SpriteNail.mc_this.f_DecorSprite(_id);
        ms_spriteRenderer.enabled = true;
        mt_trans = transform;
        _activ = true;
        C_Draw.mc_this.f_ClearNakleici();
        C_SaundMananger.mc_this.f_Clik(6);
        // The drop test runs at spawn, and the position passed is in screen pixels, as
        // C_Draw.f_SetNakleici expects.
        f_RayUp(Camera.main.WorldToScreenPoint(mt_trans.position));
    }
    private void OnMouseDown()
    {
        if (C_Variable.mc_this.m_idStepLevel == 5)
        {
            ms_spriteRenderer.enabled = true;
            C_Draw.mc_this.f_ClearNakleici();
            _activ = true;
        }
    }
    private void OnMouseDrag()
    {
        if (_activ)
        {
            Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            _pos.z = mt_trans.position.z;
            // Keeps the sticker's z and lifts it 0.15 units above the pointer.
            mt_trans.position = new Vector3(_pos.x, _pos.y + 0.15f, _pos.z);
        }
    }

    private void OnMouseUp()
    {
        f_RayUp(Camera.main.WorldToScreenPoint(mt_trans.position));
    }

    private void f_RayUp(Vector2 _pos)
    {
        _activ = false;
        mr_hit = Physics2D.Raycast(mt_trans.position, Vector3.forward);
        if (mr_hit.collider != null)
        {
            if (mr_hit.collider.CompareTag("Nail"))
            {
                C_SaundMananger.mc_this.f_Clik(8);
                C_Draw.mc_this.f_SetNakleici(m_id, _pos);
                // The sprite is hidden because the stamped copy now shows in the drawing.
                ms_spriteRenderer.enabled = false;
            }
            else
            {
                mt_trans.position = new Vector3(0f, -3f, mt_trans.position.z);
            }
        }
        else
        {
            mt_trans.position = new Vector3(0f, -3f, mt_trans.position.z);
        }
    }
}
