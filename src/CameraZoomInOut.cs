/*
 * Changes the field of view of the Camera on this object, following the SenserZoom flag of a
 * SenserZoomInOut, and then clamps it between LimitMin and LimitMax degrees. A positive flag
 * narrows the view and a negative flag widens it, at SpeedZoom degrees per second; FlagReverse
 * swaps the two. Nothing runs while ButtonObj is unset, and the object must carry a Camera.
 */
using UnityEngine;
//--------------------------------------------------
//カメラ 。
//--------------------------------------------------
public class CameraZoomInOut : MonoBehaviour
{
    // 変数
    public float SpeedZoom = 10;
    //ズーム可動域
    //ズームアウトはこの値から+されて移動する、ズームインはこの値から-されて移動する。デフォは60 2021/11/4
    public float LimitMax = 60; // このゲームでは60Fovが最大値とする
    //ズームイン値より小さくはならない。デフォ5
    public float LimitMin = 5; //　五以下に出来ない。
    //設定
    public SenserZoomInOut ButtonObj;
    public bool FlagReverse = false; //反転させたい場合はチェック

    // Update is called once per frame
    void Update()
    {
        //光学センサ呼び出し
        //　光学センサ取得[]
        if (ButtonObj != null) 
        {
            subB();
            subC();     
        }
        //　光学センサ購入[]
    }
    /// <summary>
    /// At SpeedZoom 10 and 30 frames per second, each frame changes the field of view by about 0.33
    /// degrees.
    /// </summary>
    void subB ()
    {
        //光学センサ
        if(ButtonObj.GetComponent<SenserZoomInOut>().SenserZoom > 0)
        {
            if(!FlagReverse)
            {
                //Normal
                gameObject.GetComponent<Camera>().fieldOfView += SpeedZoom*(-1) * Time.deltaTime; //Zoom&Zoom/----------------------ズームイン
            }
            else
            {
                //Reverse
                gameObject.GetComponent<Camera>().fieldOfView += SpeedZoom * Time.deltaTime; //Zoom&Zoom--------------ズームインRev
            }

        }
        if(ButtonObj.GetComponent<SenserZoomInOut>().SenserZoom < 0)
        {
            if(!FlagReverse)
            {
                //Normal
                gameObject.GetComponent<Camera>().fieldOfView += SpeedZoom * Time.deltaTime;  //Zoom&Zoom/---------------------ズームアウト
            }
            else
            {
                //Reverse
                gameObject.GetComponent<Camera>().fieldOfView += SpeedZoom * (-1) * Time.deltaTime; //Zoom&Zoom---------ズームアウトRev
            }

        }
        //光学センサ
    }
    /// <summary>
    /// Runs right after subB in the same Update, so any overshoot is corrected before the frame is
    /// drawn. With the defaults, 4.8 becomes 5 and 60.2 becomes 60.
    /// </summary>
    void subC ()
    {
        //FOVの可動域
        if(gameObject.GetComponent<Camera>().fieldOfView < LimitMin)
        {
            gameObject.GetComponent<Camera>().fieldOfView = LimitMin;
        }
        if(gameObject.GetComponent<Camera>().fieldOfView > LimitMax)
        {
            gameObject.GetComponent<Camera>().fieldOfView = LimitMax;
        }

    }
}
