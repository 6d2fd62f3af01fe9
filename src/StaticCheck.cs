/*
 * At Start, activates either the On or the Off indicator object for each of StaticScript's two
 * flags. The four handlers only write the flags and log both values. They do not switch the
 * indicators, which are set again only at the next Start.
 */
using UnityEngine;

public class StaticCheck : MonoBehaviour
{
    public GameObject ObjExitOn;
    public GameObject ObjExitOff;
    public GameObject ObjHandOn;
    public GameObject ObjHandOff;
    
    void Start()
    {
        //EFオン あ トランプぽん
        if(StaticScript.ExitFlag)
        {
            ObjExitOn.gameObject.SetActive(true);
            ObjExitOff.gameObject.SetActive(false);
        }
        else
        {
            ObjExitOn.gameObject.SetActive(false);
            ObjExitOff.gameObject.SetActive(true);
        }
        if(StaticScript.HandFlag)
        {
            ObjHandOn.gameObject.SetActive(true);
            ObjHandOff.gameObject.SetActive(false);
        }
        else
        {
            ObjHandOn.gameObject.SetActive(false);
            ObjHandOff.gameObject.SetActive(true);
        }

        // Logs both flags after the indicators are applied.
        Debug.Log("----------");
        Debug.Log("ExitFlag= "+StaticScript.ExitFlag.ToString());
        Debug.Log("HandFlag = "+StaticScript.HandFlag.ToString());
    }
    
    /// <summary>
    /// EF_On stores false and EF_Off stores true, so EF_On leads Start to show ObjExitOff.
    /// </summary>
    public void EF_On()
    {
        StaticScript.ExitFlag = false;
        Debug.Log("----------");
        Debug.Log("ExitFlag= "+StaticScript.ExitFlag.ToString());
        Debug.Log("HandFlag = "+StaticScript.HandFlag.ToString());
    }
    public void EF_Off()
    {
        StaticScript.ExitFlag = true;
        Debug.Log("----------");
        Debug.Log("ExitFlag= "+StaticScript.ExitFlag.ToString());
        Debug.Log("HandFlag = "+StaticScript.HandFlag.ToString());
    }

    /// <summary>
    /// HandFlag follows the same pattern: HF_On stores false and HF_Off stores true.
    /// </summary>
    public void HF_On()
    {
        StaticScript.HandFlag = false;
        Debug.Log("----------");
        Debug.Log("ExitFlag= "+StaticScript.ExitFlag.ToString());
        Debug.Log("HandFlag = "+StaticScript.HandFlag.ToString());
    }
    public void HF_Off()
    {
        StaticScript.HandFlag = true;
        Debug.Log("----------");
        Debug.Log("ExitFlag= "+StaticScript.ExitFlag.ToString());
        Debug.Log("HandFlag = "+StaticScript.HandFlag.ToString());
    }
}
