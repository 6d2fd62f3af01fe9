/*
 * Scrolls the object toward -Z at SpeedZ per second and, once it passes EndZ, puts it back at
 * about StartZ with X and Y zeroed.
 */
using UnityEngine;

public class AutoRoad : MonoBehaviour
{
    public float StartZ = 20f;
    public float EndZ = -40f;
    public float SpeedZ = 0.5f;
    private float DisZ;

    void Update()
    {
        if (transform.position.z < EndZ)
        {
            transform.position = new Vector3(0f, 0f, StartZ - DisZ);
        }
        else
        {
            DisZ = EndZ - transform.position.z;
            transform.position += new Vector3(0f, 0f, SpeedZ) * -1f * Time.deltaTime;
        }
    }
}
