/*
 * On each left mouse press, casts a ray from the main camera through the cursor.
 */
using UnityEngine;

public class ClickObject_Ray : MonoBehaviour
{
    private GameObject clickedGameObject;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clickedGameObject = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit))
            {
                clickedGameObject = hit.collider.gameObject;
                // Only the hit collider's own GameObject is searched, so ClickObject_Object must
                // sit beside the collider.
                if (clickedGameObject.GetComponent<ClickObject_Object>())
                {
                    clickedGameObject.GetComponent<ClickObject_Object>().OnClick();
                }
            }
        }
    }
}
