/*
 * Plays audio through four AudioSources: background music, UI clicks, one-shot effects and a
 * looping effect. f_Init registers the shared instance and loads clips from Resources into
 * fixed-size arrays, and callers pick a clip by index. f_Clik, f_Saund and f_SaundLoop each ignore
 * a request while their own source is playing, so overlapping requests are dropped, not queued.
 * f_ActivBG switches the background music to the second clip with a fade out and in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_SaundMananger : MonoBehaviour
{
    //======Components======
    [SerializeField]
    private AudioSource ma_bg;

    [SerializeField]
    private AudioSource ma_ui;

    [SerializeField]
    private AudioSource ma_other;

    [SerializeField]
    private AudioSource ma_otherLoop;

    //======Loaded======
    private AudioClip[] ma_bgClip;
    private AudioClip[] ma_uiClip;
    private AudioClip[] ma_otherClip;

    //======Variables======
    public static C_SaundMananger mc_this;

    //======Methods======
    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }

        f_AddSaund();
    }

    private void f_AddSaund()
    {
        // Sizes match the loads below. Valid indices are 0–1 for background, 0–8 for UI and 0–4
        // for effects; an index outside these throws. A path with no asset leaves a null entry.
        ma_bgClip = new AudioClip[2];
        ma_uiClip = new AudioClip[9];
        ma_otherClip = new AudioClip[5];

        ma_bgClip[0] = Resources.Load<AudioClip>("Saund/BG/BG_0");
        ma_bgClip[1] = Resources.Load<AudioClip>("Saund/BG/BG_1");

        ma_uiClip[0] = Resources.Load<AudioClip>("Saund/UI/Play");
        ma_uiClip[1] = Resources.Load<AudioClip>("Saund/UI/Quit");
        ma_uiClip[2] = Resources.Load<AudioClip>("Saund/UI/Rating");
        ma_uiClip[3] = Resources.Load<AudioClip>("Saund/UI/Home");
        ma_uiClip[4] = Resources.Load<AudioClip>("Saund/UI/Next");
        ma_uiClip[5] = Resources.Load<AudioClip>("Saund/UI/Photo");
        ma_uiClip[6] = Resources.Load<AudioClip>("Saund/UI/Item");
        ma_uiClip[7] = Resources.Load<AudioClip>("Saund/UI/ChoiseFinger");
        ma_uiClip[8] = Resources.Load<AudioClip>("Saund/UI/Decor");

        ma_otherClip[0] = Resources.Load<AudioClip>("Saund/Other/PanelMuve_0");
        ma_otherClip[1] = Resources.Load<AudioClip>("Saund/Other/PanelMuve_1");
        ma_otherClip[2] = Resources.Load<AudioClip>("Saund/Other/Draw");
        ma_otherClip[3] = Resources.Load<AudioClip>("Saund/Other/Spary");
        ma_otherClip[4] = Resources.Load<AudioClip>("Saund/Other/Sponge");
    }

    public void f_ActivBG()
    {
        StartCoroutine("IEBG");
    }

    /// <summary>
    /// Fades the volume from 1 to 0 over about one second, starting at 1 whatever the current
    /// volume is. It then plays ma_bgClip[1] and fades the volume back up to 1.
    /// </summary>
    IEnumerator IEBG()
    {
        float _step = 1f;

        while (_step > 0f)
        {
            _step -= 1f * Time.deltaTime;
            ma_bg.volume = _step;
            yield return null;
        }

        ma_bg.clip = ma_bgClip[1];
        ma_bg.Play();

        _step = 0f;

        while (_step < 1f)
        {
            _step += 1f * Time.deltaTime;
            ma_bg.volume = _step;

            yield return null;
        }

    }


    public void f_Clik(int _id)
    {
        // A click that arrives while the previous UI clip is still playing is skipped rather than
        // cutting it off.
        if (!ma_ui.isPlaying)
        {
            ma_ui.clip = ma_uiClip[_id];
            ma_ui.Play();
        }
    }

    public void f_Saund(int _id)
    {
        if (!ma_other.isPlaying)
        {
            ma_other.clip = ma_otherClip[_id];
            ma_other.Play();
        }
    }

    public void f_SaundLoop(int _id)
    {
        if (!ma_otherLoop.isPlaying)
        {
            // Draws from the same ma_otherClip array as f_Saund but on a separate source, so a
            // one-shot and a looping effect can play together.
            ma_otherLoop.clip = ma_otherClip[_id];
            ma_otherLoop.Play();
        }
    }

    public void f_StopSaundLoop()
    {
        // Stopping and clearing the clip lets the next f_SaundLoop call pass its isPlaying check.
        ma_otherLoop.Stop();
        ma_otherLoop.clip = null;
    }

}
