/*
 * Disables each Animator in the array once on Start, so those animations stay frozen until another
 * script enables them again.
 */
using UnityEngine;

public class AnimeOff : MonoBehaviour
{
    // AnimetorON OFF
    public Animator[] animator;
    private void Start()
    {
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
