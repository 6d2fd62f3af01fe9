using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

// VideoMovieTime
public class Stage000_VideoPlayerQuit : MonoBehaviour
{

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
    /// Quits when the video ends. Application.Quit is ignored in the Editor, so this only takes
    /// effect in a build.
    /// </summary>
    public void LoopPointReached(VideoPlayer vp)
    {
        Debug.Log("Reached");
        Debug.Log(vp);
        // QuitGame
        Application.Quit();
    }
}
