/*
 * Turns this object around its own Y axis while the left or right key is held. The step is speed
 * degrees per frame, not per second, so the turn rate follows the frame rate. Holding both keys
 * cancels out.
 */
using UnityEngine;
//--------------------------------------------------
public class FPSRotateHorizontal : MonoBehaviour
{
    public float speed = 0.5f;
    public KeyCode LeftButton = KeyCode.LeftArrow;
    public KeyCode RightButton = KeyCode.RightArrow;

    void Update()
    {
        // 左回転
        if (Input.GetKey(LeftButton))
        {
            transform.Rotate(new Vector3(0, speed * (-1f), 0));
        }
        
        // 右回転
        if (Input.GetKey(RightButton))
        {
            transform.Rotate(new Vector3(0, speed, 0));
        }
    }
}
