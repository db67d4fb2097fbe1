/*
 * Controls the painting tool buttons. The selected tool bobs up and down forever along
 * ac_muveBrush. Choosing a tool also sets up C_Draw for it, using the colour and star choice
 * stored on the two brush panels. f_RestartPos puts all four tools back at fixed heights and
 * clears the selection, so the next choice always registers. The singleton is set in f_InitPos,
 * which is also the reset used for every new finger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class C_Instrument : MonoBehaviour
{


    /// <summary>
    /// Holds four tool transforms, with rest heights -2, 0, 2 and -4 in order.
    /// </summary>
    [SerializeField] private RectTransform[] mt_transform;
    [SerializeField] private C_ButtonPanelBrush[] c_buttonPanelBrush;
    [SerializeField] private AnimationCurve ac_muveBrush;

    /// <summary>
    /// A value of -1 means no tool is selected.
    /// </summary>
    private int m_idInstrument = -1;

    public static C_Instrument mc_this;

    public void f_InitPos()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        f_RestartPos();
        C_Variable.mc_this.f_Color(0);
        c_buttonPanelBrush[0].f_Color(false);
        c_buttonPanelBrush[1].f_Color(false);
    }

    public void f_RestartPos()
    {
        StopCoroutine("IEMuveBrush");
        m_idInstrument = -1;
        mt_transform[0].localPosition = new Vector3(mt_transform[0].localPosition.x,
            -2f,
            mt_transform[0].localPosition.z);
        mt_transform[1].localPosition = new Vector3(mt_transform[1].localPosition.x,
            0f,
            mt_transform[1].localPosition.z);
        mt_transform[2].localPosition = new Vector3(mt_transform[2].localPosition.x,
            2f,
            mt_transform[2].localPosition.z);
        mt_transform[3].localPosition = new Vector3(mt_transform[3].localPosition.x,
            -4f,
            mt_transform[3].localPosition.z);

    }

    /// <summary>
    /// Choosing the tool already selected does nothing. Tool 0 paints with panel 0's colour and no
    /// mask. Tool 1 applies abstraction 0 with no mask. Tool 2 paints with panel 1's colour and the
    /// mask on. Tool 3 changes nothing in C_Draw but still bobs.
    /// </summary>
    public void f_ActivInstrument(int _id)
    {
        if (m_idInstrument != _id)
        {
            f_RestartPos();
            m_idInstrument = _id;
            switch (m_idInstrument)
            {
                case 0:
                    C_Variable.mc_this._usedColor = c_buttonPanelBrush[0].m_usedColor;
                    C_Draw.mc_this.f_ChangeColor(c_buttonPanelBrush[0].m_star);
                    C_Draw.mc_this.f_Mask(false);
                    break;
                case 1:
                    C_Draw.mc_this.f_Mask(false);
                    C_Draw.mc_this.f_SetObstract(0);
                    break;
                case 2:
                    C_Variable.mc_this._usedColor = c_buttonPanelBrush[1].m_usedColor;
                    C_Draw.mc_this.f_ChangeColor(c_buttonPanelBrush[1].m_star);
                    C_Draw.mc_this.f_Mask(true);
                    break;
            }
            // The positions were just reset, so the curve starts from the tool's rest height;
            // choosing tool 2 sets key 0 to (0, 2).
            ac_muveBrush.MoveKey(0, new Keyframe(0f, mt_transform[_id].localPosition.y));
            StartCoroutine("IEMuveBrush");
        }
    }

    /// <summary>
    /// Each half takes about 1 s; the coroutine restarts itself by name so StopCoroutine in
    /// f_RestartPos can end it.
    /// </summary>
    private IEnumerator IEMuveBrush()
    {
        float _step = 0;
        while (_step < 1f)
        {
            _step += 1f * Time.deltaTime;
            mt_transform[m_idInstrument].localPosition = new Vector3(mt_transform[m_idInstrument].localPosition.x,
            ac_muveBrush.Evaluate(_step), mt_transform[m_idInstrument].localPosition.z);
            yield return null;
        }
        _step = 1f;
        while (_step > 0f)
        {
            _step -= 1f * Time.deltaTime;
            mt_transform[m_idInstrument].localPosition = new Vector3(mt_transform[m_idInstrument].localPosition.x,
            ac_muveBrush.Evaluate(_step), mt_transform[m_idInstrument].localPosition.z);
            yield return null;
        }
        StartCoroutine("IEMuveBrush");
    }

    /// <summary>
    /// Only the tools with a colour panel, 0 and 2, update a star display.
    /// </summary>
    public void f_ChangeColor(bool _star)
    {
        switch (m_idInstrument)
        {
            case 0:
                c_buttonPanelBrush[0].f_Color(_star);
                break;
            case 2:
                c_buttonPanelBrush[1].f_Color(_star);
                break;
        }
    }
}
