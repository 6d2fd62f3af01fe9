/*
 * Saves a PNG screenshot, named from the current local date and time, on each frame the capture
 * key is held. Holding the key across frames therefore produces several captures.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ScreenShotCapturer : MonoBehaviour
{
    public KeyCode CameraButton = KeyCode.C;
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(CameraButton))
        {
            CaptureScreenShot();
        }
    }

    void CaptureScreenShot()
    {
        // Each part comes from a separate DateTime.Now call and is not zero-padded, so 5 minutes
        // past 9 gives "9_5". The seconds value appears twice in the name.
        string Screen_Year = System.DateTime.Now.Year.ToString (); 
        string Screen_Month = System.DateTime.Now.Month.ToString (); 
        string Screen_Day = System.DateTime.Now.Day.ToString (); 
        string Screen_Hour =System.DateTime.Now.Hour.ToString (); 
        string Screen_Minute =System.DateTime.Now.Minute.ToString (); 
        string Screen_Second =System.DateTime.Now.Second.ToString (); 
        string Screen_Second2 =System.DateTime.Now.Second.ToString (); 

		ScreenCapture.CaptureScreenshot (
            Screen_Year+"_"+
            Screen_Month+"_"+
            Screen_Day+"_"+
            Screen_Hour+"_"+
            Screen_Minute+"_"+
            Screen_Second+"_"+
            Screen_Second2+
            ".png"
        );
    }
}
