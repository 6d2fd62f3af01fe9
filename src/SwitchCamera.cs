/*
 * Advances the linked CameraChanger to its next camera when the enter key is held or NextCamera is
 * called. A 0.2 second latch makes a held key cycle once per interval instead of every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SwitchCamera : MonoBehaviour
{
    public KeyCode EnterButton = KeyCode.Return;
    public CameraChanger CamerasObj;
    int Pushed = 0;

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(EnterButton) && Pushed == 0)
        {
            Pushed = 1;
            NextCamera();
            
            StartCoroutine("Sample");
        }
    }
    public void NextCamera()
    {
        // The Unity object test fails when the field is unassigned or the object was destroyed; in
        // that case "else" is logged.
        if(CamerasObj)
        {
            CamerasObj.GetComponent<CameraChanger>().ChangeCamera();
        }
        else
        {
            Debug.Log("else");
        }
    }
    IEnumerator Sample()
    {
        //action
        yield return new WaitForSeconds (0.2f);
        //0.2秒後に実行。エスケープの色切り替えの遅れ
        Pushed = 0;
    }
}
