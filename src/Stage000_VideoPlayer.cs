/*
 * Moves to NextScene when the assigned VideoPlayer reaches its end, after subscribing to
 * loopPointReached in Start. It chooses between the FadeOut on FadeOutImage and a direct load by
 * the same rules as Stage000_Time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

// VideoMovieTime
public class Stage000_VideoPlayer : MonoBehaviour
{
    // NextScene_Menu
    public string NextScene = "Stage001";

    //FadeOutFlag
    public bool FadeOutFlag = true;

    // GetVideoPlayer
    [SerializeField]
    private VideoPlayer videoPlayer;

    // Start is called before the first frame update
    void Start()
    {
        // WheneveFinish
        videoPlayer.loopPointReached += LoopPointReached;
    }
    /// <summary>
    /// loopPointReached fires at the end of each pass, so a looping video would call this on every
    /// loop.
    /// </summary>
    public void LoopPointReached(VideoPlayer vp)
    {
        Debug.Log("Reached");
        Debug.Log(vp);
        // FadeOut
        if (FadeOutFlag == true)
        {
            // GetFadeOutMethod
            if (GameObject.Find("FadeOutImage"))
            {
                Debug.Log("A-A");
                GameObject.Find("FadeOutImage").GetComponent<FadeOut>().NextScene = NextScene;
                GameObject.Find("FadeOutImage").GetComponent<FadeOut>().GoToNextScene();
            }
            else
            {
                Debug.Log("A-B");
                //LoadNextScene
                SceneManager.LoadScene(NextScene);
            }
        }
        else
        {
            Debug.Log("B");
            //LoadNextScene
            SceneManager.LoadScene(NextScene);
        }
    }
}
