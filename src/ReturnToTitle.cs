/*
 * Starts a fade to TitleScene when the escape key is held or RetToTit is called. It works through
 * the FadeOut on the object named "FadeOutImage". Pushed lets only the first request take effect
 * for this component's lifetime.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReturnToTitle : MonoBehaviour
{
    public KeyCode ESCButton = KeyCode.Escape;//キーボード
    int Pushed = 0;
    //------------------------------------
    void Update()
    {
        if(Input.GetKey(ESCButton))
        {
            RetToTit();
        }
    }
    //------------------------------------
    ///////////////////////////////////////////////////////////////
    public string TitleScene = "Title";//次のシーンへの名を指定

    public void RetToTit()
    {
        if(Pushed == 0)
        {
            Pushed = 1;
            
            // GameObject.Find returns only active objects, so FadeOutImage must be active when
            // this runs.
            GameObject.Find("FadeOutImage").GetComponent<FadeOut>().NextScene = TitleScene;
            GameObject.Find("FadeOutImage").GetComponent<FadeOut>().GoToNextScene();
        }
    }
}
