/*
 * Each frame, casts a ray from this object's position along its forward axis, up to Distance
 * units, and arms any Shooting_Ray_TargetTimer on the first collider hit.
 */
using UnityEngine;

public class Shooting_Ray_Gun : MonoBehaviour
{
    public float Distance = 1f;
    void Update()
    {
        // Vector
        Vector3 rayOrigin = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
        Vector3 rayDirection = gameObject.transform.forward;
        // Ray
        Ray ray = new Ray(rayOrigin, rayDirection);

        // RayVisible
        Debug.DrawRay(ray.origin, ray.direction * Distance, Color.red);

        // Visible after the touch
        RaycastHit hit;

        // Ture of the touch 
        if (Physics.Raycast(ray, out hit, Distance))
        {
            //Debug
            Debug.Log(hit.collider.gameObject.name);
            // GetScript And Process
            if (hit.collider.gameObject.GetComponent<Shooting_Ray_TargetTimer>())
            {
                // Flag is only ever set and never cleared, so a target keeps counting down after
                // the ray moves off it.
                if (hit.collider.gameObject.GetComponent<Shooting_Ray_TargetTimer>().Flag == false)
                {
                    hit.collider.gameObject.GetComponent<Shooting_Ray_TargetTimer>().Flag = true;
                }
            }

        }
    }
}
