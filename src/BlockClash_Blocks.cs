/*
 * Once this object's child count drops to CntLimit or below, waits WaitTime seconds and then
 * starts NextSceneA's scene change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BlockClash_Blocks : MonoBehaviour
{
    public ManipiletoFadeOut NextSceneA;

    // WaitTime
    public float WaitTime;

    // Integer of the COunt
    public int CntLimit;

    // FlagTouched
    private bool FlagTouched;

    // Update is called once per frame
    void Update()
    {
        if (this.transform.childCount <= CntLimit)
        {
            // The count test stays true on every later frame, so this latch keeps the coroutine
            // from starting more than once.
            if (FlagTouched == false)
            {
                // Touched
                FlagTouched = true;
                // LoadNextScene
                StartCoroutine("SceneChangeNext");
            }
        }
    }

    // Coroutine
    private IEnumerator SceneChangeNext()
    {
        // WaitTime
        yield return new WaitForSeconds(WaitTime);

        // FadeOut
        NextSceneA.GetComponent<ManipiletoFadeOut>().NextSceneChengeAndGo();
    }
}
