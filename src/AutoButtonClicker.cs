/*
 * Presses this GameObject's UI Button once, Start_Time seconds after Start, by invoking its
 * onClick listeners as a real click would.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AutoButtonClicker : MonoBehaviour
{
    public float Start_Time = 3f;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("StartTimeCoroutine");
    }

    IEnumerator StartTimeCoroutine()
    {
        yield return new WaitForSeconds(Start_Time);

        gameObject.GetComponent<Button>().onClick.Invoke();
    }
}
