/*
 * Animates a tap hint on a finger-choice button and passes a tap on to the game manager.
 * Activating it waits 1.5 s, then grows target 0 in. After that it loops forever, crossfading the
 * two targets back and forth through the C_Variable scale curves. Each phase advances at 1.8 per
 * second, so it lasts about 0.56 s. Deactivating stops every coroutine on this object and
 * collapses both targets to zero scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_ButtonFinger : MonoBehaviour
{

    [SerializeField] private Transform[] mt_fingerTarget;

    public int _idFinger;

    /// <summary>
    /// Both branches zero the targets first, so a restarted hint always begins from nothing.
    /// </summary>
    public void f_ActivFinger(bool _activ)
    {
        if (!_activ)
        {
            StopAllCoroutines();
            mt_fingerTarget[0].localScale = new Vector3(0f, 0f, 1f);
            mt_fingerTarget[1].localScale = new Vector3(0f, 0f, 1f);
        }
        else if(_activ)
        {
            mt_fingerTarget[0].localScale = new Vector3(0f, 0f, 1f);
            mt_fingerTarget[1].localScale = new Vector3(0f, 0f, 1f);
            StartCoroutine("IEActivFinger");
        }
    }
    private IEnumerator IEActivFinger()
    {
        yield return new WaitForSeconds(1.5f);
        float _step = 0f;
        while (_step < 1f)
        {
            _step += 1.8f * Time.deltaTime;
            mt_fingerTarget[0].localScale = new Vector3(C_Variable.mc_this.f_ScaleFinger_0(_step),
            C_Variable.mc_this.f_ScaleFinger_0(_step), 1f);
            yield return null;
        }
        // The loop is started by name, so StopAllCoroutines in f_ActivFinger can end it.
        StartCoroutine("IEReloadedFinger");
    }
    /// <summary>
    /// Phase one shrinks target 0 with curve 1 while growing target 1 with curve 0; phase two swaps
    /// the roles; then it restarts itself.
    /// </summary>
    private IEnumerator IEReloadedFinger()
    {
        float _step = 0;
        while (_step < 1f)
        {
            _step += 1.8f * Time.deltaTime;
            mt_fingerTarget[0].localScale = new Vector3(C_Variable.mc_this.f_ScaleFinger_1(_step),
            C_Variable.mc_this.f_ScaleFinger_1(_step), 1f);
            mt_fingerTarget[1].localScale = new Vector3(C_Variable.mc_this.f_ScaleFinger_0(_step),
            C_Variable.mc_this.f_ScaleFinger_0(_step), 1f);
            yield return null;
        }
        _step = 0f;
        while (_step < 1f)
        {
            _step += 1.8f * Time.deltaTime;
            mt_fingerTarget[1].localScale = new Vector3(C_Variable.mc_this.f_ScaleFinger_1(_step),
            C_Variable.mc_this.f_ScaleFinger_1(_step), 1f);
            mt_fingerTarget[0].localScale = new Vector3(C_Variable.mc_this.f_ScaleFinger_0(_step),
            C_Variable.mc_this.f_ScaleFinger_0(_step), 1f);
            yield return null;
        }
        StartCoroutine("IEReloadedFinger");
    }

    /// <summary>
    /// Taps count only while C_Variable allows buttons. The choice coroutine runs on
    /// C_GameMananger, so it keeps going after this button stops its own coroutines.
    /// </summary>
    private void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activButton)
        {
            C_SaundMananger.mc_this.f_Clik(7);
            C_GameMananger.mc_this.StartCoroutine("IEChoiseFinger", _idFinger);
        }
    }
}
