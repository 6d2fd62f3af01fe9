/*
 * Keeps only the GameObject at index Num active among Arrays. Start clamps Num into range and
 * applies it. ChangeCamera advances Num by one, wraps to 0 past the end, and applies it again.
 */
using UnityEngine;
//--------------------------------------------------
public class CameraChanger : MonoBehaviour
{
    public int Num = 0;
    public GameObject[] Arrays;
    void Start()
    {
        // startメソッド内で、SetCameraメソッドを呼び出す
        SetCamera();
    }
    
    //　SetCameraメソッド
    void SetCamera()
    {
        if (Num < 0)
        {
            Num = 0;
        }
        // If Arrays is empty, Num becomes -1 and the loop below runs zero times.
        if (Num >= Arrays.Length)
        {
            Num = Arrays.Length-1;
        }
        
        //以下の文が実行されます
        for (int i = 0; i < Arrays.Length; i++) {
            if (i == Num) {
                //camera.SetActive(true)を実行
                Arrays[i].SetActive(true);
            } else {
                //camera.SetActive(false)を実行
                Arrays[i].SetActive(false);
                
            }
        }
    }
    
    //　ChangeCameraメソッド
    public void ChangeCamera()
    {
        Num += 1;
        // Wrap example: with three entries and Num at 2, Num becomes 3 and is reset to 0.
        if (Num >= Arrays.Length)
        {
            Num = 0;
        }
        //配列．Length
        //これで配列がいくつあるか数えることが出来ます

        //for文を使って順に処理していきます。
        //for (変数，条件，変数の計算)
        //以下の文が実行されます
        for (int i = Arrays.Length - 1; i >= 0; i--) {
            if (i == Num) {
                //camera.SetActive(true)を実行
                Arrays[i].SetActive(true);
            } else {
                //camera.SetActive(false)を実行
                Arrays[i].SetActive(false);
            }
        }
    }
}
