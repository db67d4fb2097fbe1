/*
 * Coordinates the nail-painting minigame across its fingers and steps. f_Init sets up C_Draw,
 * hides the fingers and numbers the colour buttons. f_ActivFinger brings in one finger and records
 * its index. The decor and draw helpers then use that index. f_NextStep changes the scene for the
 * current level step, then advances the step one second later. It switches off the UI buttons for
 * that second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_FingerController : MonoBehaviour {

    [SerializeField] private C_Finger[] c_finger;
    [SerializeField] private C_Ornament c_ornament;
    [SerializeField] private C_Decor c_decor;
    [SerializeField] private C_Instrument c_instrument;
    [SerializeField] private GameObject[] mg_fingers;
    [SerializeField] private Transform[] mt_decorParent;
    [SerializeField] private GameObject mg_ornament;
    [SerializeField] private GameObject mg_decor;
    [SerializeField] private C_SetColorButton[] c_colorLack;
    [SerializeField] private C_SetColorButton[] c_colorLackStars;
    [SerializeField] private C_SetColorButton[] c_colorOrnament;

    /// <summary>
    /// Set by C_Finger when its slide-in ends.
    /// </summary>
    public Vector2 _nailPos;

    /// <summary>
    /// Reset to 0 for each finger; every decoration placed lowers it by 0.01.
    /// </summary>
    private float _zPosDecor;
    public int _idFingerUsed;
    public static C_MG_FingerController mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        // Each colour index i goes to the same slot in all three button arrays, so the star and
        // ornament arrays must be at least as long as c_colorLack.
        FindObjectOfType<C_Draw>().f_Init();
        f_DiactivFingers();
        for (int i = 0; i < c_colorLack.Length; i++)
        {
            c_colorLack[i].f_SetColor(i);
            c_colorLackStars[i].f_SetColor(i);
            c_colorOrnament[i].f_SetColor(i);
        }
    }

    public void f_ActivFinger(int _idFinger)
    {
        _idFingerUsed = _idFinger;
        c_instrument.f_InitPos();
        // Shows the finger before f_StartGame so its coroutine can run.
        mg_fingers[_idFinger].SetActive(true);
        mg_decor.SetActive(false);
        c_finger[_idFinger].f_StartGame(_idFinger);
        _zPosDecor = 0f;
    }
    /// <summary>
    /// Hides exactly five fingers, so mg_fingers needs at least five entries.
    /// </summary>
    private void f_DiactivFingers()
    {
        mg_fingers[0].SetActive(false);
        mg_fingers[1].SetActive(false);
        mg_fingers[2].SetActive(false);
        mg_fingers[3].SetActive(false);
        mg_fingers[4].SetActive(false);
    }
    /// <summary>
    /// Waits for the current finger's slide-out before hiding everything and resetting the tools.
    /// </summary>
    public IEnumerator IEDiactivFinger()
    {
        yield return c_finger[_idFingerUsed].StartCoroutine("IEDiactivFinger");
        f_DiactivFingers();
        mg_ornament.SetActive(false);
        mg_decor.SetActive(false);
        c_instrument.f_InitPos();
    }

    public Transform f_SetTransformDecor()
    {
        return mt_decorParent[_idFingerUsed];
    }

    public void f_NextStep()
    {
        C_UIController.mc_this.f_DiactivButton();
        C_Draw.mc_this.m_activDraw = false;
        // Step 2 starts ornament 20 and switches drawing back on. Step 3 applies the next ornament
        // while drawing stays off. Step 4 swaps the ornament panel for the decor panel. Other
        // steps only advance.
        switch (C_Variable.mc_this.m_idStepLevel)
        {
            case 2:
                c_ornament.f_SetOrnament(20);
                C_Draw.mc_this.m_activDraw = true;
                break;
            case 3:
                c_ornament.f_SetOrnamentNext(20);
                break;
            case 4:
                mg_ornament.SetActive(false);
                mg_decor.SetActive(true);
                c_decor.f_StartLevel();
                break;
        }
        StartCoroutine("IEWaitForNext");
    }
    private IEnumerator IEWaitForNext()
    {
        yield return new WaitForSeconds(1f);
        C_Variable.mc_this.m_idStepLevel++;
        C_UIController.mc_this.f_ActivButton();
    }

    /// <summary>
    /// Example: the third piece on a finger gets -0.03, which C_DecorMuve adds to the nail's z.
    /// </summary>
    public float f_AddFingerWorkDecor(C_DecorMuve _decor)
    {
        c_finger[_idFingerUsed].f_AddDecor(_decor);
        _zPosDecor -= 0.01f;
        return _zPosDecor;
    }
    public void f_ClearWorkDecor()
    {
        c_finger[_idFingerUsed].f_ClearDecor();
    }

    public Vector2 f_GetPosNail()
    {
        return c_finger[_idFingerUsed].f_GetPos();
    }
}
