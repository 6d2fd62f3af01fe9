using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shooting_Particle_Targets : MonoBehaviour
{
    public ManipiletoFadeOut NextSceneA;

    // WaitTime
    public float WaitTime;

    // Integer of the COunt
    public int CntLimit;
    public GameObject[] Targets;

    // FlagTouched
    private bool FlagTouched;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Counts surviving targets each frame, since destroyed ones compare equal to null. For
        // example, 5 targets all hit with CntLimit 0 gives 0 <= 0.
        int Cnt = 0;
        for (int i = 0; i < Targets.Length; i++)
        {
            if (Targets[i] != null)
            {
                Cnt += 1;
            }
        }
        // An empty Targets array counts 0, so with CntLimit 0 or more the change starts on the
        // first frame.
        if (Cnt <= CntLimit && FlagTouched == false)
        {
            // Touched
            FlagTouched = true;
            // LoadNextScene
            StartCoroutine("SceneChangeNext");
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
