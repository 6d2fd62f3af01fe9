using UnityEngine;

public class Explain_NoTouch : MonoBehaviour
{
    public GameObject Obj;

    // Start is called before the first frame update
    void Start()
    {
        // HandFlag true shows Obj, and false removes this whole object at Start.
        if (StaticScript.HandFlag == true)
        {
            Obj.SetActive(true);
        }
        if (StaticScript.HandFlag == false)
        {
            Destroy(this.gameObject);
        }
    }
}
