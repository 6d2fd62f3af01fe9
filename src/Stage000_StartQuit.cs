using UnityEngine;

/// <summary>
/// Quits as soon as the scene starts. In the Editor the call is ignored.
/// </summary>
public class Stage000_StartQuit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        //QuitGame
        Application.Quit();
    }


}
