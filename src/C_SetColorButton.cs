/*
 * Tints the attached UI Image with entry _id of C_Variable.mc_this._color.
 */
using UnityEngine;

public class C_SetColorButton : MonoBehaviour
{
    public void f_SetColor(int _id)
    {
        GetComponent<UnityEngine.UI.Image>().color = C_Variable.mc_this._color[_id];
    }
}
