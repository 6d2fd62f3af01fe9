using UnityEngine;

/// <summary>
/// Writes every frame: ParaIntegerNear when closer than thresholdDistance, ParaIntegerFar at or
/// beyond it, e.g. with 5, 4.9 is near and 5 is far.
/// </summary>
public class DistanceChecker : MonoBehaviour
{
    // Transform of the object to be compared
    public Transform objectA;
    public Transform objectB;
    // Animator Controller
    public Animator animator;
    // ParaName
    public string ParaName = "New Int";
    // Threshold Distance
    public float thresholdDistance = 5f;
    // Int
    public int ParaIntegerNear;
    // Int Far
    public int ParaIntegerFar = 1;

    // Update is called once per frame
    void Update()
    {
        // Distance of them
        if (Vector3.Distance(objectA.position, objectB.position) < thresholdDistance)
        {
            // Change ParaInteger
            animator.GetComponent<Animator>().SetInteger(ParaName, ParaIntegerNear);
        }
        else
        {
            // Change ParaInteger
            animator.GetComponent<Animator>().SetInteger(ParaName, ParaIntegerFar);
        }
    }
}
