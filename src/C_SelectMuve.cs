/*
 * Reparents the mt_trans RectTransform under a given target and places it at the target's local
 * origin.
 */
using UnityEngine;

public class C_SelectMuve : MonoBehaviour
{
    public RectTransform mt_trans;

    public void f_StartGame()
    {
    }

    public void f_Muve(RectTransform pos)
    { 
        mt_trans.parent = pos;
        mt_trans.localPosition = new Vector3(0, 0, 0);
    }
}
