/*
 * Drives the top-level flow. Start registers the shared instance, keeps the screen awake and calls
 * each subsystem's f_Init in a fixed order, beginning with C_Variable. The coroutines here are
 * started from other classes. The menu starts IEStartGame, which fades a black overlay in, shows
 * an interstitial, hides the menu and fades back out. IEChoiseFinger and IEReturnHend switch
 * between the whole-hand view (m_idStepLevel 1) and a single-finger view (m_idStepLevel 2).
 * IEDoneGame fades to black and reloads scene 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class C_GameMananger : MonoBehaviour
{
    //======Components======
    [SerializeField]
    private GameObject mg_bgGame;
    [SerializeField]
    private GameObject mh_preloader;
    [SerializeField]
    private SpriteRenderer mh_spriteRenderer;

    public static C_GameMananger mc_this;

    //======Methods======
    private void Start()
    {
        // Only the first instance becomes mc_this; other classes reach this object through it.
        if (mc_this == null)
        {
            mc_this = this;
        }

        // Keeps the device from dimming and sleeping while the app runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        f_Init();
    }

    private void f_Init()
    {
        //Variable
        FindObjectOfType<C_Variable>().f_Init();

        //SpriteNail
        FindObjectOfType<C_SpriteNail>().f_Init();

        //SaundManager
        FindObjectOfType<C_SaundMananger>().f_Init();

        //Meny
        FindObjectOfType<C_MG_Meny>().f_Init();

        //ADS
        FindObjectOfType<C_AnchorADS>().f_Init();

        //UI
        FindObjectOfType<C_UIController>().f_Init();

        //Hend
        FindObjectOfType<C_HandConstructor>().f_Init();

        //Finger
        FindObjectOfType<C_MG_FingerController>().f_Init();

        //PhotoScreen
        FindObjectOfType<C_ScreenchotPhoto>().f_Init();

        // The overlay stays transparent and both the preloader and game background stay hidden
        // until IEStartGame runs.
        mh_spriteRenderer.color = new Color(0f, 0f, 0f, 0f);
        mh_preloader.SetActive(false);
        mg_bgGame.SetActive(false);
    }

    public IEnumerator IEStartGame()
    {
        C_SaundMananger.mc_this.f_ActivBG();

        // Waits for the fade to black to finish, so the menu is hidden only while the screen is
        // covered.
        yield return IEStartPreloader();

        C_MG_Meny.mc_this.f_DiactivLevel();

        StartCoroutine("IEDonePreloader");
    }

    private IEnumerator IEStartPreloader()
    {
        mh_preloader.SetActive(true);

        float _step = 0f;

        while (_step < 1f)
        {
            // Alpha tracks the step at 0.8 per second, so the fade lasts about 1.25 seconds.
            _step += 0.8f * Time.deltaTime;
            mh_spriteRenderer.color = new Color(0f, 0f, 0f, _step);
            yield return null;
        }

        // The interstitial is requested only once the overlay is fully black.
        YManager.InterstitialShow();
    }

    public IEnumerator IEDonePreloader()
    {
        mg_bgGame.SetActive(true);

        float _step = 1f;

        while (_step > 0f)
        {
            _step -= 0.8f * Time.deltaTime;
            mh_spriteRenderer.color = new Color(0f, 0f, 0f, _step);
            yield return null;
        }

        // The loop can stop slightly below zero, so alpha is set to exactly zero here.
        mh_spriteRenderer.color = new Color(0f, 0f, 0f, 0f);

        mh_preloader.SetActive(false);

        // Buttons and the hand constructor's start run only after the overlay has cleared.
        C_UIController.mc_this.f_ActivButton();
        C_HandConstructor.mc_this.f_StartGame();
    }

    /// <summary>
    /// Hides fingers and buttons and blocks button input. It then removes the chosen id from
    /// l_idFinger and sets step 2. After one second it moves the hand; after another second it
    /// hides the hand, shows the single finger and re-enables the buttons.
    /// </summary>
    public IEnumerator IEChoiseFinger(int _idFinger)
    {
        C_HandConstructor.mc_this.f_DiactivAllFinger();
        C_UIController.mc_this.f_DiactivButton();
        C_Variable.mc_this.m_activButton = false;
        C_Variable.mc_this.f_RemuveFinger(_idFinger);

        C_Variable.mc_this.m_idStepLevel = 2;

        yield return new WaitForSeconds(1f);

        C_HandConstructor.mc_this.f_ActivHandMuve(_idFinger);

        yield return new WaitForSeconds(1f);

        C_HandConstructor.mc_this.f_ActivHand(false, _idFinger);
        C_MG_FingerController.mc_this.f_ActivFinger(_idFinger);

        C_UIController.mc_this.f_ActivButton();
    }

    public IEnumerator IEReturnHend()
    {
        C_UIController.mc_this.f_DiactivButton();
        C_Draw.mc_this.f_DoneDraw();

        yield return new WaitForSeconds(1f);

        C_Variable.mc_this.m_idStepLevel = 1;

        // Runs IEDiactivFinger on the finger controller's own component and waits for it to finish
        // before the hand comes back.
        yield return C_MG_FingerController.mc_this.StartCoroutine("IEDiactivFinger");

        C_HandConstructor.mc_this.f_ActivHand(true, 0);
        C_HandConstructor.mc_this.f_ActivHandMuve(5);

        yield return new WaitForSeconds(1f);

        C_UIController.mc_this.f_ActivButton();

        // Only ids still in l_idFinger are re-enabled, so fingers already chosen in IEChoiseFinger
        // stay off.
        for(int a = 0; a < C_Variable.mc_this.l_idFinger.Count; a++)
        {
            C_HandConstructor.mc_this.f_ActivFingers(C_Variable.mc_this.l_idFinger[a], true);
        }

    }


    public IEnumerator IEDoneGame()
    {
        mh_preloader.SetActive(true);

        float _step = 0f;

        while (_step < 1f)
        {
            _step += 0.8f * Time.deltaTime;
            mh_spriteRenderer.color = new Color(0f, 0f, 0f, _step);
            yield return null;
        }

        // Forces full opacity, since the loop can end just above 1, before the scene loads behind
        // a black screen.
        mh_spriteRenderer.color = new Color(0f, 0f, 0f, 1f);
        // Reloading scene 0 rebuilds every object; the statics point at destroyed objects, which
        // compare equal to null, so the null check in each init takes the new instance.
        SceneManager.LoadScene(0);

    }


}
