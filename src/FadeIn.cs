/*
 * Lowers the alpha of the Image on this object from its starting value at FadeInFloat per second.
 * Once alpha reaches 0 or below, the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
public class FadeIn : MonoBehaviour
{
    public float FadeInFloat = 1f;//フェードインするスピード
    private GameObject targetGameObject;
    private Image img;
    private Color c;
    void Start()
    {
        //このスクリプトをくっつけているオブジェクトをゲーム停止中でも取得できるように保存
        targetGameObject = gameObject;
        img = targetGameObject.GetComponent<Image>();
        //イメージカラーを入れることができ、これをimg.colorに渡すことで色を変更できます。
        c = img.color;
    }
    void Update()
    {
        if(c.a > 0)
        {
            // Color is a struct, so the cached copy c is changed and then assigned back to
            // img.color.
            c.a -= FadeInFloat * Time.deltaTime;
            img.color = c;
        }
        else
        {
            //完全に透明になったらフェードインするオブジェクトは消えてください
            Destroy(targetGameObject);
        }
        
    }
}
