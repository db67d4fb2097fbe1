/*
 * Tints the hand sprite from a colour list and stores the colour in C_Variable, where C_Finger
 * reads it for the finger tail.
 */
using UnityEngine;

public class C_HandColor : MonoBehaviour
{

    [SerializeField] private Color[] mc_handColor;

    private SpriteRenderer ms_handSpriteRenderer;

    public static C_HandColor mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        ms_handSpriteRenderer = GetComponent<SpriteRenderer>();
    }

    public void f_ChoiseColorHand(int _id)
    {
        ms_handSpriteRenderer.color = mc_handColor[_id];
        C_Variable.mc_this.mc_handColor = mc_handColor[_id];
    }
}
