/*
 * Restarts the Animator's current layer-0 state at a set point on Start: a random normalized time
 * when FlagRandom is set, or NumFix when FlagFix is set, with NumFix winning if both are.
 */
using UnityEngine;

public class AnimationAdjuster : MonoBehaviour
{
    public Animator animator;
    public bool FlagRandom;
    public bool FlagFix;
    public float NumFix;

    // Start is called before the first frame update
    void Start()
    {
        if (FlagRandom == true)
        {
            animator.Play(animator.GetCurrentAnimatorStateInfo(0).shortNameHash, 0, Random.Range(0f, 1f));
        }
        if (FlagFix == true)
        {
            animator.Play(animator.GetCurrentAnimatorStateInfo(0).shortNameHash, 0, NumFix);
        }
    }

}
