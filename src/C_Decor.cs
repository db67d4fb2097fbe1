/*
 * Places decor on the currently selected nail. f_SetDecor spawns a new copy of the mg_decor
 * template at the nail position and tells the previous copy to remove itself. The single
 * mg_nakleici object is reused: f_SetNakleici moves it onto the nail, and the other two methods
 * send it back to (0, -3).
 */
using UnityEngine;

public class C_Decor : MonoBehaviour
{
    [SerializeField]
    private GameObject mg_decor;
    [SerializeField]
    private GameObject mg_nakleici;
    private C_DecorMuve mc_usedDecor;
    public static C_Decor mc_this;

    public void f_StartLevel()
    {
        this.mg_nakleici.transform.localPosition = new Vector3(0.0f, -3f, this.mg_nakleici.transform.localPosition.z);
        // Only the first instance to start a level becomes mc_this.
        if (C_Decor.mc_this == null)
            C_Decor.mc_this = this;
        this.mc_usedDecor = null;
    }

    public void f_SetDecor(int _id)
    {
        this.mg_nakleici.transform.localPosition = new Vector3(0.0f, -3f, this.mg_nakleici.transform.localPosition.z);
        GameObject gameObject = Object.Instantiate<GameObject>(this.mg_decor, new Vector3(C_MG_FingerController.mc_this.f_GetPosNail().x, C_MG_FingerController.mc_this.f_GetPosNail().y, 0.0f), Quaternion.identity);
        gameObject.SetActive(true);
        gameObject.GetComponent<C_DecorMuve>().f_ActivDecorMuve(_id);
        // The old decor is retired after the new one is created, so mc_usedDecor always ends up
        // pointing at the newest copy.
        if (this.mc_usedDecor != null)
            this.mc_usedDecor.f_Delited();
        this.mc_usedDecor = gameObject.GetComponent<C_DecorMuve>();
    }

    public void f_SetNakleici(int _id)
    {
        this.mg_nakleici.transform.localPosition = new Vector3(C_MG_FingerController.mc_this.f_GetPosNail().x, C_MG_FingerController.mc_this.f_GetPosNail().y + 0.1f, this.mg_nakleici.transform.localPosition.z);
        this.mg_nakleici.SetActive(true);
        this.mg_nakleici.GetComponent<C_Nakleici>().f_ActivDecorMuve(_id);
    }
}
