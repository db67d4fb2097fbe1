/*
 * Paints one or two brush images in the currently chosen colour and switches their glare sprites
 * between an inactive and an active look. It also remembers the colour and the active state in
 * public fields for other code to read.
 */
using UnityEngine;
using UnityEngine.UI;

public class C_ButtonPanelBrush : MonoBehaviour {

    [SerializeField]
    Image mi_image_0;
    [SerializeField]
    Image mi_image_1;
    [SerializeField]
    Sprite[] ms_blesk_0;
    [SerializeField]
    Sprite[] ms_blesk_1;
    [SerializeField]
    Image mi_blesk_0;
    [SerializeField]
    Image mi_blesk_1;


    public void f_Color(bool _activ)
    {
        mi_image_0.color = C_Variable.mc_this._usedColor;
        // The second image and the second glare are optional and skipped when unassigned.
        if(mi_image_1 != null)
        {
            mi_image_1.color = C_Variable.mc_this._usedColor;
        }
        m_usedColor = mi_image_0.color;
        m_star = _activ;

        // Index 1 of each glare array is the active sprite and index 0 the inactive one, so each
        // array needs at least two entries.
        if(_activ)
        {
            mi_blesk_0.overrideSprite = ms_blesk_0[1];
            if (mi_blesk_1 != null)
            {
                mi_blesk_1.overrideSprite = ms_blesk_1[1];
            }
        }
        else
        {
            mi_blesk_0.overrideSprite = ms_blesk_0[0];
            if (mi_blesk_1 != null)
            {
                mi_blesk_1.overrideSprite = ms_blesk_1[0];
            }
        }
    }

    public bool m_star;
    public Color m_usedColor;
}
