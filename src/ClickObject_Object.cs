/*
 * On OnClick, changes the scene in a fixed order: group A, then group B, each destroying,
 * activating, then deactivating its listed objects, and finally destroying this object when
 * FlagDestroy is set. ClickObject_Ray calls OnClick for a clicked collider.
 */
using UnityEngine;

public class ClickObject_Object : MonoBehaviour
{
    // Destroy this object after the click
    public bool FlagDestroy;

    public void OnClick()
    {
        // Destroy takes effect at the end of the frame, so an object listed to be both destroyed
        // and toggled is still toggled first.
        subDe(A_ArrayDestroy);
        subTr(A_ArraySetActiveTrue);
        subFa(A_ArraySetActiveFalse);
        subDe(B_ArrayDestroy);
        subTr(B_ArraySetActiveTrue);
        subFa(B_ArraySetActiveFalse);
        if (FlagDestroy == true)
        {
            Destroy(this.gameObject);
        }
    }
    // Loop Function
    private void subDe(GameObject[] Array)
    {
        // Each array must be assigned, since Length is read without a null check.
        if (Array.Length != 0)
        {
            for (int i = 0; i < Array.Length; i++)
            {
                Destroy(Array[i]);
            }
        }
    }
    private void subTr(GameObject[] Array)
    {
        if (Array.Length != 0)
        {
            for (int i = 0; i < Array.Length; i++)
            {
                Array[i].gameObject.SetActive(true);
            }
        }
    }
    private void subFa(GameObject[] Array)
    {
        if (Array.Length != 0)
        {
            for (int i = 0; i < Array.Length; i++)
            {
                Array[i].gameObject.SetActive(false);
            }
        }
    }
    public GameObject[] A_ArrayDestroy;
    public GameObject[] A_ArraySetActiveTrue;
    public GameObject[] A_ArraySetActiveFalse;

    public GameObject[] B_ArrayDestroy;
    public GameObject[] B_ArraySetActiveTrue;
    public GameObject[] B_ArraySetActiveFalse;
}
