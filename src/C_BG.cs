/*
 * Keeps a set of background sprites and shows one by index; f_Init registers the first instance as
 * the shared mc_this.
 */
using UnityEngine;

public class C_BG : MonoBehaviour
{

    [SerializeField] private Sprite[] ms_bgSprite;
    [SerializeField] public SpriteRenderer ms_bgSpriteRenderer;

    public static C_BG mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
    }

    public void f_SetBG(int _idSprite)
    {
        ms_bgSpriteRenderer.sprite = ms_bgSprite[_idSprite];
    }
}
