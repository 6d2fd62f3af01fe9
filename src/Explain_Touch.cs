using UnityEngine;

public class Explain_Touch : MonoBehaviour
{
    public GameObject Obj;


    // Start is called before the first frame update
    void Start()
    {
        // The true case needs a MeshRenderer on Obj. The false case deactivates Obj instead.
        if (StaticScript.HandFlag == true)
        {
            Obj.GetComponent<MeshRenderer>().enabled = true;
        }
        if (StaticScript.HandFlag == false)
        {
            Obj.SetActive(false);
        }
    }
}
