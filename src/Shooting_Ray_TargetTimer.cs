/*
 * Once Flag is set, counts Timer down in scaled seconds, then spawns prefabObject at this object's
 * position and rotation and destroys this object.
 */
using UnityEngine;

public class Shooting_Ray_TargetTimer : MonoBehaviour
{
    public bool Flag;
    public float Timer;
    public GameObject prefabObject;
    void Update()
    {
        if (Flag == true)
        {
            // Example: a Timer of 0.5 at 60 fps takes about 30 frames, and a Timer of 0 or less
            // fires on the first armed frame.
            if (Timer > 0f)
            {
                Timer -= 1f * Time.deltaTime;
            }
            else
            {
                // Position
                Vector3 Pos = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);

                // Rotation
                float x = transform.rotation.eulerAngles.x;
                float y = transform.rotation.eulerAngles.y;
                float z = transform.rotation.eulerAngles.z;

                // Instantiate
                if (prefabObject != null)
                {
                    Instantiate(prefabObject, Pos, Quaternion.Euler(x, y, z));
                }
                // Destroy
                Destroy(this.gameObject);
            }
        }
    }
}
