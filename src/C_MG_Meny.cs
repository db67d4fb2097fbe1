/*
 * Runs the main menu. f_Init registers the shared instance, shows the menu background and pins two
 * anchors to the top corners of the screen. It then starts the menu animation and brings the
 * buttons in as staggered groups before allowing input through m_activButton. A click clears that
 * flag and withdraws the buttons in reverse groups. It then hands control to
 * C_GameMananger.IEStartGame, which calls f_DiactivLevel once the screen is black.
 */
using System.Collections;
using UnityEngine;

public class C_MG_Meny : MonoBehaviour
{
    //======Components======
    [SerializeField]
    private C_MenyAnimation c_menyAnimation;

    [SerializeField]
    private C_ButtonPlay c_buttonPlay;

    [SerializeField]
    private C_ButtonExit c_buttonExit;

    [SerializeField]
    private C_ButtonRating c_buttonRating;

    [SerializeField]
    private C_ButtonDradetec c_buttonDradetec;

    [SerializeField]
    private C_ButtonADS c_buttonADS;

    [SerializeField]
    private GameObject mg_bg;

    [SerializeField]
    private Transform mt_leftAnchor;

    [SerializeField]
    private Transform mt_rightAnchor;

    //======Variables======
    public static C_MG_Meny mc_this;

    //======Methods======
    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }

        mg_bg.SetActive(true);

        // The left anchor takes x from the screen's left edge and y from its top edge, keeping its
        // own z. The right anchor goes to the top-right corner, with the z argument of 9 setting
        // its distance in front of the camera.
        mt_leftAnchor.position = new Vector3(Camera.main.ScreenToWorldPoint(Vector3.zero).x, Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y, mt_leftAnchor.position.z);
        mt_rightAnchor.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 9f));

        c_menyAnimation.f_StartGame();

        StartCoroutine("IEActivButton");
    }

    IEnumerator IEActivButton()
    {
        c_buttonPlay.f_ActivButton();
        c_buttonADS.f_ActivButton();
        yield return new WaitForSeconds(0.5f);
        c_buttonRating.f_ActivButton();
        yield return new WaitForSeconds(0.3f);
        c_buttonDradetec.f_ActivButton();
        c_buttonExit.f_ActivButton();

        // Input is enabled only after the last group appears, about 0.8 seconds after the first.
        C_Variable.mc_this.m_activButton = true;
    }


    public void f_ClickButton()
    {
        // The flag is cleared at once, before the 0.6-second withdrawal starts.
        C_Variable.mc_this.m_activButton = false;
        // Starts the coroutine on the shared instance rather than on this.
        mc_this.StartCoroutine("IEClickButton");
    }

    IEnumerator IEClickButton()
    {
        c_buttonDradetec.f_DiactivButton();
        c_buttonExit.f_DiactivButton();

        yield return new WaitForSeconds(0.3f);

        c_buttonRating.f_DiactivButton();
        yield return new WaitForSeconds(0.3f);
        c_buttonPlay.f_DiactivButton();
        c_buttonADS.f_DiactivButton();

        // Runs on the game manager, so the game-start sequence lives on that object.
        C_GameMananger.mc_this.StartCoroutine("IEStartGame");
    }

    public void f_DiactivLevel()
    {
        c_menyAnimation.f_DoneGame();
        mg_bg.SetActive(false);
    }

}
