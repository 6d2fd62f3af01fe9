/*
 * Quits through Application.Quit, which has no effect inside the editor.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameQuit : MonoBehaviour
{
    //------------------------------------
    public void OnCLick ()
    {
        Application.Quit();
    }
}
