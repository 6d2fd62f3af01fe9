/*
 * Deactivates this GameObject at Start when StaticScript.HandFlag is false, when any key in Keys
 * is held, or when OnClickCheck sees the left mouse button.
 */
using UnityEngine;

public class TouchDeleteScript : MonoBehaviour
{

    public KeyCode[] Keys;

    // Start is called before the first frame update
    void Start()
    {
        if (StaticScript.HandFlag == false)
        {
            OnClick();
        }
    }


    void Update()
    {
        if (Keys.Length != 0)
        {
            for (int i = 0; i < Keys.Length; i++)
            {
                // After the first OnClick the object is inactive, so Update stops calling it.
                if (Input.GetKey(Keys[i]))
                {
                    OnClick();
                }
            }
        }
    }

    public void OnClick()
    {
        this.gameObject.SetActive(false);
    }

    // Check Touch
    public void OnClickCheck()
    {
        if (Input.GetMouseButton(0))
        {
            OnClick();
        }

        if (Input.GetMouseButtonDown(0))
        {
            OnClick();
        }
    }

}
