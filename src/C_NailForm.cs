/*
 * Holds three sprite layers for each of five fingers: colour, nail shape and glare. f_Init
 * registers the static instance and hides the colour layer on every finger. f_ChoiseNail hides the
 * finger icons and reloads all fifteen sprites from C_SpriteNail. It then re-shows the icons for
 * the fingers listed in C_Variable.l_idFinger. f_ActivNail toggles only the colour layer, so the
 * nail and glare layers stay as they are.
 */
using UnityEngine;

public class C_NailForm : MonoBehaviour {

    #region свойства

    [SerializeField]
    SpriteRenderer[] ms_fingerColor;
    [SerializeField]
    SpriteRenderer[] ms_fingerNail;
    [SerializeField]
    SpriteRenderer[] ms_fingerGlare;

    #endregion

    #region стандартные функции поведения скрипта

    public static C_NailForm mc_this;

    #endregion

    #region пользовательские функции

    //инициалищация
    public void f_Init()
    {
        if(mc_this == null)
        {
            // Only the first instance to initialise becomes mc_this.
            mc_this = this;
        }

        //деактивация ногтей
        f_ActivNail(0, false);
        f_ActivNail(1, false);
        f_ActivNail(2, false);
        f_ActivNail(3, false);
        f_ActivNail(4, false);
    }

    //выбор формы ногтей
    public void f_ChoiseNail()
    {
        //деактивировать иконки пальцев
        C_HandConstructor.mc_this.f_DiactivAllFinger();

        // For finger i, f_SpriteColor(i) supplies element 0 for the colour layer, element 1 for
        // the nail and element 2 for the glare; each renderer array needs five entries.
        ms_fingerColor[0].sprite = C_SpriteNail.mc_this.f_SpriteColor(0)[0];
        ms_fingerColor[1].sprite = C_SpriteNail.mc_this.f_SpriteColor(1)[0];
        ms_fingerColor[2].sprite = C_SpriteNail.mc_this.f_SpriteColor(2)[0];
        ms_fingerColor[3].sprite = C_SpriteNail.mc_this.f_SpriteColor(3)[0];
        ms_fingerColor[4].sprite = C_SpriteNail.mc_this.f_SpriteColor(4)[0];

        ms_fingerNail[0].sprite = C_SpriteNail.mc_this.f_SpriteColor(0)[1];
        ms_fingerNail[1].sprite = C_SpriteNail.mc_this.f_SpriteColor(1)[1];
        ms_fingerNail[2].sprite = C_SpriteNail.mc_this.f_SpriteColor(2)[1];
        ms_fingerNail[3].sprite = C_SpriteNail.mc_this.f_SpriteColor(3)[1];
        ms_fingerNail[4].sprite = C_SpriteNail.mc_this.f_SpriteColor(4)[1];

        ms_fingerGlare[0].sprite = C_SpriteNail.mc_this.f_SpriteColor(0)[2];
        ms_fingerGlare[1].sprite = C_SpriteNail.mc_this.f_SpriteColor(1)[2];
        ms_fingerGlare[2].sprite = C_SpriteNail.mc_this.f_SpriteColor(2)[2];
        ms_fingerGlare[3].sprite = C_SpriteNail.mc_this.f_SpriteColor(3)[2];
        ms_fingerGlare[4].sprite = C_SpriteNail.mc_this.f_SpriteColor(4)[2];

        // Only fingers listed in l_idFinger get their icons back; a duplicate id simply enables
        // the same icon again.
        for(int a = 0; a < C_Variable.mc_this.l_idFinger.Count; a++)
        {
            C_HandConstructor.mc_this.f_ActivFingers(C_Variable.mc_this.l_idFinger[a], true);
        }
    }

    //Активация ногтя
    public void f_ActivNail(int _idNail, bool _activ)
    {
        // Only the colour renderer is switched, and an index outside 0–4 throws.
        ms_fingerColor[_idNail].enabled = _activ;
    }

    #endregion

}
