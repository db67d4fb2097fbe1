/*
 * Cycles one menu option per click while input is allowed, playing sound 6 each time. _idButton 0
 * cycles the nail shape 0–3 through C_Variable.m_idNail and C_NailForm. _idButton 1 cycles the
 * background 0–4, and _idButton 2 cycles the hand colour 0–3.
 */
using UnityEngine;

public class C_MenyPanelButton : MonoBehaviour {


    public int _idButton;//идентификация кнопки
    public int _countClick;//счетчик кликов

    void OnMouseDown()
    {
        if(C_Variable.mc_this.m_activButton)
        {
            C_SaundMananger.mc_this.f_Clik(6);
            switch(_idButton)
            {
                case 0:
                    //ногти
                    _countClick++;
                    // The counter is incremented before the wrap, so, for example, 3 becomes 4 and
                    // then resets to 0. The first click shows the serialized value plus one.
                    if (_countClick > 3)  {  _countClick = 0;  }
                    C_Variable.mc_this.m_idNail = _countClick;
                    C_NailForm.mc_this.f_ChoiseNail();
                    break;

                case 1:
                    //фон
                    _countClick++;
                    if(_countClick > 4)  {  _countClick = 0; }
                    C_BG.mc_this.f_SetBG(_countClick);
                    break;

                case 2:
                    _countClick++;
                    if(_countClick > 3)  {  _countClick = 0;  }
                    C_HandColor.mc_this.f_ChoiseColorHand(_countClick);
                    break;
            }
        }
    }
}
