/*
 * Destroys this block the first time anything collides with it.
 */
using UnityEngine;

public class BlockClash_Block : MonoBehaviour
{
    private void OnCollisionEnter(Collision collision)
    {
        Destroy(gameObject);
    }
}
