/*
 * Keeps this object at the offset from targetObject that it had at Start, following the target's
 * position each frame without copying its rotation.
 */
using UnityEngine;

public class KeepingDistance : MonoBehaviour
{
    public GameObject targetObject;
    private Vector3 vectorFromtargetObject;

    void Start()
    {
        vectorFromtargetObject = targetObject.transform.position - transform.position;
    }
    void Update()
    {
        transform.position = targetObject.transform.position - vectorFromtargetObject;
    }
}
