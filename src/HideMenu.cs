/*
 * Switches between two sets of objects: either Group0 or Group1 is active and the other is hidden,
 * as tracked by HFlag. Holding the key triggers at most one switch per 0.2 seconds, using the
 * Pushed latch and the Sample coroutine. A held key therefore flips the groups repeatedly at that
 * interval.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HideMenu : MonoBehaviour
{
    public GameObject[] Group0;
    public GameObject[] Group1;

    public KeyCode SpaceButton = KeyCode.Space;//キーボード
    int HFlag = 0;
    int Pushed = 0;

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(SpaceButton) && Pushed == 0)
        {
            Pushed = 1;
            Hide();
            // The string form of StartCoroutine looks the method up by name, so this text must
            // match the name Sample.
            StartCoroutine("Sample");
        }
    }

    /// <summary>
    /// HFlag starts at 0, so the first call shows Group1.
    /// </summary>
    public void Hide()  //HideMenuを呼び出して動かしてください
    {
        if( HFlag == 0)
        {
            OnGroup1();
        }
        else
        {
            OnGroup0();
        }
    }

    public void OnGroup1()
    {
        for(int i = 0;i<Group0.Length;i++)
        {
            Group0[i].SetActive(false);
        }
        for(int i = 0;i<Group1.Length;i++)
        {
            Group1[i].SetActive(true);
        }
        HFlag = 1;
    }

    public void OnGroup0()
    {
        for(int i = 0;i<Group1.Length;i++)
        {
            Group1[i].SetActive(false);
        }
        for(int i = 0;i<Group0.Length;i++)
        {
            Group0[i].SetActive(true);
        }
        HFlag = 0;
    }

    IEnumerator Sample()
    {
        //action
        yield return new WaitForSeconds (0.2f);
        //0.2秒後に実行。エスケープの色切り替えの遅れ
        Pushed = 0;
    }
}
