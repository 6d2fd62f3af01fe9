/*
 * Holds two static flags shared across scenes; each is false until something sets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaticScript : MonoBehaviour
{
    public static bool ExitFlag;
    public static bool HandFlag;
}
