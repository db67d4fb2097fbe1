/*
 * Drives each level step: slides in or out the buttons and panels tied to
 * C_Variable.mc_this.m_idStepLevel. It also controls the shared m_activButton flag that every
 * button checks before accepting a click. f_Init places two screen-corner anchors, resets three
 * button positions and enables input. f_DiactivButton blocks input at once. f_ActivButton enables
 * it again straight away for steps 0 and 1, and after 1.8 s for higher steps, so clicks wait while
 * panels move.
 */
using System.Collections;
using UnityEngine;

public class C_UIController : MonoBehaviour
{
    [SerializeField]
    C_ButtonBack c_buttonBack;
    [SerializeField]
    C_ButtonHome c_buttonHome;
    [SerializeField]
    C_ButtonNext c_buttonNext;
    [SerializeField]
    C_PanelMuver c_panelMuver;
    [SerializeField]
    C_ButtonPhoto c_buttonPhoto;

    [SerializeField]
    C_PanelCanvasLack c_panelCanvasLack;

    [SerializeField]
    C_PanelCanvasColor[] c_panelCanvasColor;

    [SerializeField]
    C_PanelCanvasOrnament c_panelCanvasOrnament;

    [SerializeField]
    C_PanelCanvasOrnamentNext c_panelCanvasOrnamentNext;

    [SerializeField]
    C_PanelCanvasDecor c_panelCanvasDecor;

    [SerializeField]
    C_PanelCanvasDecor c_panelCanvasDrawing;

    [SerializeField]
    Transform mt_leftAnchor;
    [SerializeField]
    Transform mt_rightAnchor;
    /// <summary>
    /// Set by f_Init to the first instance that calls it; later instances do not replace it.
    /// </summary>
    public static C_UIController mc_this;

    public void f_Init()
    {
        if(mc_this == null)
        {
            mc_this = this;
        }

        // Gives the left anchor the screen's left-edge x and top-edge y in world units, keeping
        // its own z.
        mt_leftAnchor.position = new Vector3(Camera.main.ScreenToWorldPoint(Vector3.zero).x, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y, mt_leftAnchor.position.z);
        // Sends the right anchor to the top-right corner; the screen z of 2 is the distance from
        // the camera.
        mt_rightAnchor.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 2));

        c_buttonBack.f_RestartPos();
        c_buttonHome.f_RestartPos();
        c_buttonNext.f_RestartPos();
        // Input opens only after the three buttons have been reset.
        C_Variable.mc_this.m_activButton = true;
    }

    public void f_ActivButton()
    {
        // Each case brings in the controls of one step. Values outside 0 to 6 match no case but
        // still reach the flag logic below.
        switch (C_Variable.mc_this.m_idStepLevel)
        {
            case 0:
                c_buttonHome.f_ActivButton();
                c_panelMuver.f_ActivPanel();
                break;
            case 1:
                // The photo button appears only while l_idFinger is empty; f_DiactivButton uses
                // the same check before removing it.
                if(C_Variable.mc_this.l_idFinger.Count <= 0)
                {
                    c_buttonPhoto.f_ActivButton();
                }
                c_buttonHome.f_ActivButton();

                break;
            case 2:
                c_buttonBack.f_ActivButton();
                c_buttonNext.f_ActivButton();
                c_panelCanvasLack.f_ActivPanel();
                c_panelCanvasColor[0].f_TargetPanel();
                c_panelCanvasColor[1].f_TargetPanel();
                // Cleared on steps 2, 3 and 4 only.
                C_Variable.mc_this.m_activColor = false;
                break;
            case 3:
                c_buttonBack.f_ActivButton();
                c_buttonNext.f_ActivButton();
                c_panelCanvasOrnament.f_ActivPanel();
                c_panelCanvasColor[2].f_TargetPanel();
                C_Variable.mc_this.m_activColor = false;
                break;
            case 4:
                c_buttonBack.f_ActivButton();
                c_buttonNext.f_ActivButton();
                c_panelCanvasOrnamentNext.f_ActivPanel();
                C_Variable.mc_this.m_activColor = false;
                break;
            case 5:
                c_buttonBack.f_ActivButton();
                c_buttonNext.f_ActivButton();
                c_panelCanvasDecor.f_ActivPanel();
                break;
            case 6:
                // Step 6 shows Back but no Next.
                c_buttonBack.f_ActivButton();
                c_panelCanvasDrawing.f_ActivPanel();
                break;
        }

        // Steps 2 and up re-enable input after a 1.8 s wait; every other value, including
        // negatives, re-enables it at once.
        if (C_Variable.mc_this.m_idStepLevel > 1)
        {
            StartCoroutine("IEWaitForActivButton");
        }
        else if (C_Variable.mc_this.m_idStepLevel < 2)
        {
            C_Variable.mc_this.m_activButton = true;
        }
    }

    public void f_DiactivButton()
    {
        // Input is blocked before any animation starts, so every button that checks this flag
        // ignores clicks during the change.
        C_Variable.mc_this.m_activButton = false;

        switch(C_Variable.mc_this.m_idStepLevel)
        {
            case 0:
                c_buttonHome.f_DiactivButton();
                c_panelMuver.f_DiactivPanel();
                break;
            case 1:
                if (C_Variable.mc_this.l_idFinger.Count <= 0)
                {
                    c_buttonPhoto.f_DiactivButton();
                }
                c_buttonHome.f_DiactivButton();

                break;
            case 2:
                // Only step 2 calls C_Instrument's reset when leaving.
                C_Instrument.mc_this.f_RestartPos();
                c_buttonBack.f_DiactivButton();
                c_buttonNext.f_DiactivButton();
                c_panelCanvasLack.f_DiactivPanel();
                c_panelCanvasColor[0].f_DiactivPanel();
                c_panelCanvasColor[1].f_DiactivPanel();
                break;
            case 3:
                c_buttonBack.f_DiactivButton();
                c_buttonNext.f_DiactivButton();
                c_panelCanvasOrnament.f_DiactivPanel();
                c_panelCanvasColor[2].f_DiactivPanel();
                break;
            case 4:
                c_buttonBack.f_DiactivButton();
                c_buttonNext.f_DiactivButton();
                c_panelCanvasOrnamentNext.f_DiactivPanel();
                break;
            case 5:
                c_buttonBack.f_DiactivButton();
                c_buttonNext.f_DiactivButton();
                c_panelCanvasDecor.f_DiactivPanel();
                break;
            case 6:
                c_buttonBack.f_DiactivButton();
                c_panelCanvasDrawing.f_DiactivPanel();
                break;
        }

    }

    public void f_ActivPanelColor(int _idColor)
    {
        // Panels 0 and 1 exclude each other: opening one calls f_TargetPanel on the other. Id 2
        // opens alone, and any other id does nothing.
        switch (_idColor)
        {
            case 0:
                c_panelCanvasColor[0].f_ActivPanel();
                c_panelCanvasColor[1].f_TargetPanel();
                break;
            case 1:
                c_panelCanvasColor[1].f_ActivPanel();
                c_panelCanvasColor[0].f_TargetPanel();
                break;
            case 2:
                c_panelCanvasColor[2].f_ActivPanel();
                break;
        }
    }

    public void f_DiactivPanelOrnament()
    {
        c_panelCanvasColor[2].f_TargetPanel();
    }

    public void f_DiactivPanelColor()
    {
        c_panelCanvasColor[0].f_TargetPanel();
        c_panelCanvasColor[1].f_TargetPanel();
    }

    /// <summary>
    /// Nothing stops this wait, so a pending run still sets the flag even if f_DiactivButton is
    /// called within the 1.8 s.
    /// </summary>
    IEnumerator IEWaitForActivButton()
    {
        yield return new WaitForSeconds(1.8f);
        C_Variable.mc_this.m_activButton = true;
    }

    /// <summary>
    /// Hides Home, Photo and the step-0 panel without changing m_activButton.
    /// </summary>
    public void f_ActivPhoto()
    {
        c_buttonHome.f_DiactivButton();
        c_buttonPhoto.f_DiactivButton();
        c_panelMuver.f_DiactivPanel();
    }
}
