using UnityEngine;

public class Stage021B : MonoBehaviour
{
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
		//20に使ってます。移動制限つけずにズームする範囲をランダムに変更するのと固定するのを連動します
			gameObject.GetComponent<CameraMoveVertical>().LimitMax = transform.localPosition.y;
    }
}
