using UnityEngine;

public class BlockClash_Ball : MonoBehaviour
{
    public float speed = 5f;

    // Start is called before the first frame update
    void Start()
    {
        // VelocityChange ignores mass, so from rest speed 5 moves 5 units per second forward.
        GetComponent<Rigidbody>().AddForce(transform.forward * speed, ForceMode.VelocityChange);
    }
}
