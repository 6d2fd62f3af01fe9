/*
 * Gradually turns objectX toward objectNear while objectA and objectB are closer than
 * thresholdDistance, and toward objectFar otherwise.
 */
using UnityEngine;

public class LookAtSlowly : MonoBehaviour
{

    public Transform objectA;
    public Transform objectB;
    public Transform objectX;
    public Transform objectNear;
    public Transform objectFar;
    public float thresholdDistance = 2.0f;
    public float rotationSpeed = 2.0f;

    void Update()
    {
        //AとBの距離
        float distance = Vector3.Distance(objectA.position, objectB.position);

        if (distance < thresholdDistance)
        {
            Quaternion Rotation1 = Quaternion.LookRotation((objectNear.position - objectX.position).normalized);
            // Slerp with deltaTime times rotationSpeed covers a fraction of the remaining angle
            // each frame. For example, 0.02 s times 2 covers 4% per frame, so the turn slows as it
            // nears the target.
            objectX.transform.rotation = Quaternion.Slerp(objectX.transform.rotation, Rotation1, Time.deltaTime * rotationSpeed);
        }
        if (distance >= thresholdDistance)
        {
            Quaternion Rotation2 = Quaternion.LookRotation((objectFar.position - objectX.position).normalized);
            objectX.transform.rotation = Quaternion.Slerp(objectX.transform.rotation, Rotation2, Time.deltaTime * rotationSpeed);
        }
    }
}
