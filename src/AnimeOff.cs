using UnityEngine;

public class AnimeOff : MonoBehaviour
{
    // AnimetorON OFF
    public Animator[] animator;
    /// <summary>
    /// Disables every listed Animator at Start. An empty array does nothing, and an unassigned slot
    /// throws.
    /// </summary>
    private void Start()
    {
        // AnimeLoop
        if (animator.Length != 0)
        {
            //Loop1
            for (int passunit = 0; passunit < animator.Length; passunit++)
            {
                // AnimatorOFF
                animator[passunit].GetComponent<Animator>().enabled = false;
            }
        }

    }
}
