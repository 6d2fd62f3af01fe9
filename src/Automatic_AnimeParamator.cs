using UnityEngine;

public class Automatic_AnimeParamator : MonoBehaviour
{
    // AnimationController
    public Animator animator;

    // ParaName
    public string ParaName = "New Int";

    // Int
    public int ParaInteger;
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Writes the integer each time this component is enabled, including the first enable before
    /// Start.
    /// </summary>
    void OnEnable()
    {
        animator.GetComponent<Animator>().SetInteger(ParaName, ParaInteger);
    }
}
