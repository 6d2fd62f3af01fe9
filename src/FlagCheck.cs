/*
 * At Start, if StaticScript.ExitFlag is set, points the sibling ManipiletoFadeOut at the scene
 * named "Title".
 */
using UnityEngine;
using UnityEngine.UI;

public class FlagCheck : MonoBehaviour
{
    void Start()
    {
        if(StaticScript.ExitFlag)
        {
            GetComponent<ManipiletoFadeOut>().NextScene = "Title";
        }
    }
}
