/*
 * OnClick enables every listed Animator and, when FlagAnimeOff is set, starts a coroutine that
 * disables them all again after WaitTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Controller_AnimeOn : MonoBehaviour
{
    // AnimetorON OFF
    public Animator[] animator;

    // Animotor True False Off
    public bool FlagAnimeOff = true;

    // WaitTime
    public float WaitTime = 5f;

    /// <summary>
    /// Each click starts a separate disabling coroutine, so a second click during the wait does not
    /// extend it: the first timer still switches the animators off on schedule.
    /// </summary>
    public void OnClick()
    {
        // AnimeOn
        AnimatorEnableTrue();

        // BooleanTrue
        if (FlagAnimeOff == true)
        {
            // CoroutineStart
            StartCoroutine("AnimatorEnableFalse");
        }
    }

    // AnimeOn
    public void AnimatorEnableTrue()
    {
        // AnimeLoop
        if (animator.Length != 0)
        {
            //Loop1
            for (int i = 0; i < animator.Length; i++)
            {

                // AnimatorON
                animator[i].GetComponent<Animator>().enabled = true;
            }
        }

    }


    // AnimeOFF
    private IEnumerator AnimatorEnableFalse()
    {
        // WaitTiem
        yield return new WaitForSeconds(WaitTime);

        // AnimeLoop
        if (animator.Length != 0)
        {
            //Loop1
            for (int i = 0; i < animator.Length; i++)
            {
                // AnimatorOFF
                animator[i].GetComponent<Animator>().enabled = false;
            }
        }

    }

}
