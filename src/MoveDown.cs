using UnityEngine;

public class MoveDown : MonoBehaviour
{
    public float speed = 1f;

    // Update is called once per frame
    void Update()
    {
        // Moves along the object's own down axis at speed units per second, so rotation changes
        // the path.
        transform.position += transform.up * -1 * Time.deltaTime * speed;
    }
}
