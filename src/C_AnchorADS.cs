/*
 * Holds one shared world-space y offset that other scripts read through the static mc_this to
 * place panels. f_Init registers the instance and sets the offset from 10% of screen height.
 * f_SwitchOffset toggles it between 1% and 10%, and f_GetOffset returns it in world or canvas
 * terms.
 */
using UnityEngine;

public class C_AnchorADS : MonoBehaviour
{
    public float m_offSetPanel;
    bool m_offAds;
    public static C_AnchorADS mc_this;
    public void f_Init()
    {
        if(mc_this == null)
        {
            mc_this = this;
        }
        f_SetOffset(0.1f);
    }

    public void f_SetOffset(float _offSet)
    {
       // Needs Camera.main; e.g. 0.1 on a 1920 px screen converts the point at 192 px to a world
       // y.
       m_offSetPanel = Camera.main.ScreenToWorldPoint(Vector2.zero + new Vector2(0, _offSet * Screen.height)).y;
    }

    public float f_GetOffset(float _screenSprite, float _offsetDownPanel, bool _canvas)
    {
        float _offSet = 0.0f;
        if (!_canvas)
        {
            _offSet = m_offSetPanel + 0.2f;
        }
        else
        {
            // Converts the stored world y back to screen pixels, then adds both arguments and
            // subtracts 640; e.g. 192 + 0 + 113 - 640 = -335.
            _offSet = Camera.main.WorldToScreenPoint(new Vector2(0, m_offSetPanel)).y + _offsetDownPanel + _screenSprite - 640;
        }

        return _offSet;
    }

    public bool f_SwitchOffset()
    {
        if (!m_offAds)
        {
            f_SetOffset(0.01f);
        }
        else
        {
            f_SetOffset(0.1f);
        }
        m_offAds = !m_offAds;
        return m_offAds;
    }
}
