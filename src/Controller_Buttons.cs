/*
 * Hands over from one set of UI buttons to the next when OnClick is called. The current buttons
 * are hidden and made unclickable at once; after WaitTime seconds the next buttons are activated
 * and the current ones destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Controller_Buttons : MonoBehaviour
{
    // Buttons
    public Button[] CurrentButton;
    public Button[] NextButton;

    // BtnWaitTime
    public float WaitTime = 5f;

    /// <summary>
    /// Both coroutines wait the same WaitTime, so the new buttons appear at about the moment the
    /// old ones are destroyed.
    /// </summary>
    public void OnClick()
    {
        // CurrentButton_ImageButtonEnabledFalse
        CurrentButton_ImageButtonEnabledFalse();

        // NextButton_Active_True
        StartCoroutine("NextButton_ActiveTrue");

        // StartCoroutine
        StartCoroutine("CurrentButton_Destroy");

    }

    // ImageButtonEnabele
    public void CurrentButton_ImageButtonEnabledFalse()
    {
        // Image and Button are fetched from each button's own object, so both must be present
        // there.
        if (CurrentButton.Length != 0)
        {
            for (int i = 0; i < CurrentButton.Length; i++)
            {
                // ImageEnabeledFalse
                CurrentButton[i].GetComponent<Image>().enabled = false;

                // ButtonEnabeledFalse
                CurrentButton[i].GetComponent<Button>().enabled = false;
            }

        }

    }

    // Coroutine
    private IEnumerator NextButton_ActiveTrue()
    {
        // WaitTime
        yield return new WaitForSeconds(WaitTime);

        if (NextButton.Length != 0)
        {
            for (int i = 0; i < NextButton.Length; i++)
            {
                // ActiveTrue
                NextButton[i].gameObject.SetActive(true);
            }
        }
    }

    // Coroutine
    private IEnumerator CurrentButton_Destroy()
    {
        // WaitTime
        yield return new WaitForSeconds(WaitTime);

        if (CurrentButton.Length != 0)
        {
            for (int i = 0; i < CurrentButton.Length; i++)
            {
                // Destroy
                Destroy(CurrentButton[i].gameObject);
            }
        }
    }
}
