/*
 * Copies its own NextScene into a FadeOut and starts that fade. Several of these can therefore
 * share one FadeOut with different destinations.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ManipiletoFadeOut : MonoBehaviour
{
    public FadeOut FadeOutObj;
    public string NextScene = "SampleScene";//次のシーンへの名を指定
    public void NextSceneChengeAndGo()
    {
        FadeOutObj.GetComponent<FadeOut>().NextScene = NextScene;
        FadeOutObj.GetComponent<FadeOut>().GoToNextScene();
    }
}
