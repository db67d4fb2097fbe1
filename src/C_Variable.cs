/*
 * Holds shared game state: the palette and chosen colour, the step level, a button-enabled flag
 * and the finger ids not yet chosen. It also has helpers that evaluate two finger-scale curves.
 * f_Init registers the instance, disables buttons, takes the first palette colour and fills
 * l_idFinger with ids 0 to 4.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class C_Variable : MonoBehaviour
{

    //======Components======
    [SerializeField]
    private AnimationCurve[] ac_scaleFinger;

    //=========LEVEL_2[Color]============
    public Color[] _color;

    public int m_idNail;
    public int m_idStepLevel;
    public Color mc_handColor;

    public Color _usedColor;
    public bool m_activButton;

    public static C_Variable mc_this;
    public List<int> l_idFinger = new List<int>();
    public bool m_activColor;



    //======Methods======
    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }

        m_activButton = false;
        // Requires _color to have at least one entry.
        _usedColor = _color[0];

        // IEChoiseFinger removes ids from this list as fingers are chosen.
        for (int a = 0; a < 5; a++)
        {
            l_idFinger.Add(a);
        }
    }

    public float f_ScaleFinger_0(float _step)
    {
        return ac_scaleFinger[0].Evaluate(_step);
    }

    public float f_ScaleFinger_1(float _step)
    {
        return ac_scaleFinger[1].Evaluate(_step);
    }

    /// <summary>
    /// _id must be a valid index into _color.
    /// </summary>
    public void f_Color(int _id)
    {
        _usedColor = _color[_id];
    }

    public void f_RemuveFinger(int _idFinger)
    {
        // List.Remove drops only the first match and does nothing if the id is absent.
        l_idFinger.Remove(_idFinger);
    }
}
