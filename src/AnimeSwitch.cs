/*
 * Swaps the Animator's controller for runtimeAnimetorController WaitTime seconds after OnClick,
 * which Start calls automatically when FlagStart is set. The coroutine is started by its name
 * string, so renaming Sample stops the swap. Each OnClick call starts its own delayed swap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimeSwitch : MonoBehaviour
{
    public bool FlagStart = true;

    // WaitTime
    public float WaitTime;

    // AnimationController
    public Animator animator;

    // Change AnimationControler
    public RuntimeAnimatorController runtimeAnimetorController;

    private void Start()
    {
        // FlagStart_On
        if (FlagStart == true)
        {
            // Start_Changemotion
            OnClick();
        }
    }

    // Changemotion
    public void OnClick()
    {
        // Started
        StartCoroutine("Sample");
    }

    //Coroutine
    private IEnumerator Sample()
    {
        // WaitTime
        yield return new WaitForSeconds(WaitTime);

        // AfterChange
        animator.GetComponent<Animator>().runtimeAnimatorController = runtimeAnimetorController;
    }
}
