/*
 * Forwards ornament requests to C_Draw.
 */
using UnityEngine;

public class C_Ornament : MonoBehaviour {

	public void f_SetOrnament(int _id)
    {
        C_Draw.mc_this.f_SetOrnament(_id);
    }
    public void f_SetOrnamentNext(int _id)
    {
        C_Draw.mc_this.f_SetOrnamentNext(_id);
    }

}
