/*
 * Once GoToNextScene is called, enables the Image on this object and raises its alpha at
 * FadeOutFloat per second. When alpha reaches 1, it loads NextScene. Callers set NextScene before
 * calling GoToNextScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FadeOut : MonoBehaviour
{
    /// <summary>
    /// Set by the first GoToNextScene call; later calls are ignored.
    /// </summary>
    private int Pushed = 0;
    /// <summary>
    /// The state is 0 while idle, 1 while fading, and 2 after the load request, which keeps Update
    /// from loading again.
    /// </summary>
    private int Flag = 0;
    private GameObject targetGameObject;
    public string NextScene = "SampleScene";//次のシーンへの名を指定
    private Image img;
    private Color c;
    public float FadeOutFloat = 1f;//フェードアウトするスピードを設定
    void Start()
    {
        //このスクリプトをくっつけているオブジェクトがゲーム停止中でも取得できるように保存
        targetGameObject = gameObject;
        img = targetGameObject.GetComponent<Image>();
        c = img.color;
        
    }
    void Update()
    {
        //もしボタンがクリックされ
        if (Flag == 1)
        {
            //画像がだんだん不透明になり
            if(c.a < 1)
            {
                // For example, starting from alpha 0 with FadeOutFloat at 1, the load happens
                // after about one second.
                c.a += FadeOutFloat * Time.deltaTime;
                img.color = c;
            }
            else
            {
                //完全に不透明になったら次のシーンへ飛ばす
                SceneManager.LoadScene (NextScene);
                Flag = 2;
            }
        }
        
    }
    //ボタンがクリックされたときに発動するメソッド
    
    public void GoToNextScene()
    {
        //もし、候補押されたかったら
        if(Pushed == 0)
        {
            //画像の表示をONでやって
            targetGameObject.GetComponent<Image>().enabled = true;
            Pushed = 1;
            Flag = 1;
            // 上記でNextSceneに新しい変数の値を入れておきましょう
        }
    }
}
