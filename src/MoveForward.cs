using UnityEngine;

public class MoveForward : MonoBehaviour
{
    public float speed = 1f;

    // Update is called once per frame
    void Update()
    {
        // Moves along the object's own forward axis at speed units per second, so rotation changes
        // the path.
        transform.position += transform.forward * Time.deltaTime * speed;
    }
}
