/*
 * Moves this object along the main camera's forward direction while the linked SenserZoomInOut
 * reports a nonzero SenserZoom. A positive value moves it forward and a negative value moves it
 * back, at SpeedZoom units per second scaled by frame time. FlagReverse swaps the two directions.
 */
using UnityEngine;
//--------------------------------------------------
//カメラ 。
//--------------------------------------------------
public class CameraMoveFowardBack : MonoBehaviour
{
    // 変数
    public float SpeedZoom = 1;
    public SenserZoomInOut ButtonObj;
    public bool FlagReverse = false; //反転させたい場合はチェック

    // Update is called once per frame
    void Update()
    {
        //光学センサ呼び出し
        //　光学センサ取得[]
        if(ButtonObj.GetComponent<SenserZoomInOut>().SenserZoom > 0)
        {
            //移動処理
            if(!FlagReverse)
            {
                // The world-space forward vector of the main camera is added straight to
                // localPosition, so a parented object moves along that vector in its parent's
                // axes.
                transform.localPosition += Camera.main.transform.forward * SpeedZoom * Time.deltaTime; //ズームイン
            }
            else
            {
                transform.localPosition += Camera.main.transform.forward *(-1)* SpeedZoom * Time.deltaTime; //ズームインR
            }
            //　移動処理[]
        }
        // Only one of the two blocks can run in a frame, because SenserZoom holds a single value.
        if(ButtonObj.GetComponent<SenserZoomInOut>().SenserZoom < 0)
        {
            //移動処理
            if(!FlagReverse)
            {
                transform.localPosition += Camera.main.transform.forward *(-1)* SpeedZoom * Time.deltaTime; //ズームアウト
            }
            else
            {
                transform.localPosition += Camera.main.transform.forward * SpeedZoom * Time.deltaTime; //ズームアウトR
            }
            //　移動処理[]
        }
        //　光学センサ購入[]
    }
}
