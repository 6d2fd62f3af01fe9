/*
 * Waits WaitTime seconds after Start, then moves to NextScene. It goes through the FadeOut on an
 * object named FadeOutImage when FadeOutFlag is set and that object exists, and otherwise loads
 * the scene directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Stage000_Time : MonoBehaviour
{
    public float WaitTime = 5f;
    public string NextScene = "Stage001";
    public bool FadeOutFlag = true;


    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Sample");
    }

    IEnumerator Sample()
    {
        // WaitTime
        yield return new WaitForSeconds(WaitTime);

        if (FadeOutFlag == true)
        {
            if (GameObject.Find("FadeOutImage"))
            {
                Debug.Log("A-A");
                // NextScene is copied into the FadeOut before GoToNextScene runs, and each
                // GameObject.Find searches the scene by name again.
                GameObject.Find("FadeOutImage").GetComponent<FadeOut>().NextScene = NextScene;
                GameObject.Find("FadeOutImage").GetComponent<FadeOut>().GoToNextScene();
            }
            else
            {
                Debug.Log("A-B");
                SceneManager.LoadScene(NextScene);
            }
        }
        else
        {
            Debug.Log("B");
            SceneManager.LoadScene(NextScene);
        }
    }
}
