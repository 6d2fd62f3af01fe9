/*
 * Pitches this object around its own X axis at SpeedRotate degrees per second, following the
 * up-down flag of a SenserRotateArrows. The local X angle is then clamped within LimitMin and
 * LimitMax. FlagReverse swaps the directions, and nothing runs while ButtonObj is unset.
 */
using UnityEngine;
//--------------------------------------------------
//カメラ 。
//--------------------------------------------------
public class CameraRotateVertical : MonoBehaviour
{
    // 変数
    public float SpeedRotate = 10;
    
    //カメラの回転可動域(上下)
    public float LimitMax = 180f;    //上下
    public float LimitMin = -180f;     //上下

    //設定
    public SenserRotateArrows ButtonObj;
    public bool FlagReverse = false; //反転させたい場合はチェック

    // Update is called once per frame
    void Update()
    {
        //光学センサ呼び出し
        //　光学センサ取得[]
        if (ButtonObj != null) 
        {
            //今回は回転！だけどセンサとポジション処理は同じだと為、その何せぇ
            subB();

            //Limit判定
            subC();
            
        }
        //　光学センサ購入[]
    }
    void subB ()
    {
        //向き調整用
        if(ButtonObj.GetComponent<SenserRotateArrows>().SenserRotateUpDown > 0)
        {
            if(!FlagReverse)
            {
                // A positive flag rotates by a negative X angle; in Unity's axes, that tilts the
                // forward direction upward.
                transform.Rotate (new Vector3 (SpeedRotate * Time.deltaTime * (-1), 0, 0)); //上回転
            }
            else
            {
                transform.Rotate (new Vector3 (SpeedRotate * Time.deltaTime, 0, 0)); //上回転Reverse
            }


        }
        if(ButtonObj.GetComponent<SenserRotateArrows>().SenserRotateUpDown < 0)
        {
            if(!FlagReverse)
            {
                transform.Rotate (new Vector3 (SpeedRotate * Time.deltaTime, 0, 0)); //下回転
            }
            else
            {
                transform.Rotate (new Vector3 (SpeedRotate * Time.deltaTime * (-1), 0, 0)); //下回転Reverse
            }
        }
    }
    /// <summary>
    /// Uses the same wrap rule as the yaw limit: X values above 180 are compared as negative after
    /// subtracting 360. For example, with limits of 60 and -60, an X of 70 becomes 60, and an X of
    /// 290 reads as -70 and becomes -60. With the default limits of ±180, neither branch fires.
    /// </summary>
    void subC () //Limitサボり
    {
        //上下　今回LimitMax180度
        if(transform.localEulerAngles.x <= 180 && transform.localEulerAngles.x > LimitMax)
        {
            Vector3 rotate = transform.localEulerAngles;
            rotate.x = LimitMax;
            transform.localEulerAngles = rotate;
        }
        if(transform.localEulerAngles.x >= 180 && transform.localEulerAngles.x -360 < LimitMin)
        {
            Vector3 rotate = transform.localEulerAngles;
            rotate.x = LimitMin;
            transform.localEulerAngles = rotate;
        }
    }

}
