/*
 * Sets Time.timeScale from key presses: T, 1, 2, 5 and 0 apply TimeT, Time1, Time2, Time5 and
 * Time0. Each value stays until another of these keys is pressed.
 */
using UnityEngine;

public class TimeScaleControler : MonoBehaviour
{
    /// <summary>
    /// TimeT defaults to 0, which pauses anything driven by scaled time.
    /// </summary>
    public float TimeT;
    public float Time1 = 0.1f;
    public float Time2 = 0.2f;
    public float Time5 = 0.5f;
    public float Time0 = 1f;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.T))
        {
            Time.timeScale = TimeT;
        }
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            Time.timeScale = Time1;
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            Time.timeScale = Time2;
        }
        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            Time.timeScale = Time5;
        }
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            Time.timeScale = Time0;
        }
    }
}
