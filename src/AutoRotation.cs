/*
 * Spins the object by x, y, z degrees per second around its local axes.
 */
using UnityEngine;

public class AutoRotation : MonoBehaviour
{
    public float x;
    public float y;
    public float z;

    void Update()
    {
        transform.Rotate(new Vector3(x, y, z) * Time.deltaTime);
    }
}
