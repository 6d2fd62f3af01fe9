/*
 * When OnClick_Int is called, sets an integer Animator parameter to ParaInteger or adds
 * ParaInteger to its current value.
 */
using UnityEngine;

public class Controller_AnimeParamator : MonoBehaviour
{
    // AnimationController
    public Animator animator;

    // AddOver
    public enum OA { OverWrhite, Addition };
    /// <summary>
    /// The mode is matched by the enum's name as a string, so renaming an OA member makes neither
    /// branch run.
    /// </summary>
    [SerializeField]
    private OA AddOver = new OA();

    // ParaName
    public string ParaName = "New Int";

    // Int
    public int ParaInteger;

    public void OnClick_Int()
    {
        // enum==OverWrite
        if (AddOver.ToString() == "OverWrhite")
        {
            // ChangeParaInteger
            animator.GetComponent<Animator>().SetInteger(ParaName, ParaInteger);
        }
        // enum==Addition
        if (AddOver.ToString() == "Addition")
        {
            // ChangeParaInteger
            animator.GetComponent<Animator>().SetInteger(ParaName, animator.GetInteger(ParaName) + ParaInteger);
        }
    }

}
