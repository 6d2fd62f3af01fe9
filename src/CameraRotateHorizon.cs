/*
 * Yaws this object at SpeedRotate degrees per second, following the left-right flag of a
 * SenserRotateArrows; FlagReverse swaps the directions. After turning, it keeps the local Y angle
 * within LimitMin and LimitMax. Nothing runs while ButtonObj is unset.
 */
using UnityEngine;
//--------------------------------------------------
//カメラ 。
//--------------------------------------------------
public class CameraRotateHorizon : MonoBehaviour
{
    // 変数
    public float SpeedRotate = 20;
    
    //カメラの回転可動域(左右)
    public float LimitMax = 180; // 最大値
    public float LimitMin = -180; // 最小値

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
    /// <summary>
    /// Rotate turns the object around its own Y axis. A positive flag adds SpeedRotate times
    /// deltaTime degrees, unless the direction is reversed.
    /// </summary>
    void subB ()
    {
        //向き調整用
        if(ButtonObj.GetComponent<SenserRotateArrows>().SenserRotateLeftRight > 0)
        {
            if(!FlagReverse)
            {
                //正常！
                transform.Rotate (new Vector3 (0, SpeedRotate * Time.deltaTime, 0)); //右回転
            }
            else
            {
                //反転
                transform.Rotate (new Vector3 (0, SpeedRotate * Time.deltaTime *(-1), 0)); //右回転
            }

            
        }
        if(ButtonObj.GetComponent<SenserRotateArrows>().SenserRotateLeftRight < 0)
        {
            if(!FlagReverse)
            {
                //正常！
                transform.Rotate (new Vector3 (0, SpeedRotate * Time.deltaTime *(-1), 0)); //左回転
            }
            else
            {
                //反転
                transform.Rotate (new Vector3 (0, SpeedRotate * Time.deltaTime, 0)); //左回転
            }

        }
    }
    /// <summary>
    /// localEulerAngles reports Y in the range 0 to 360. Angles up to 180 are compared as positive,
    /// and angles from 180 upward are compared as negative after subtracting 360. For example, with
    /// LimitMax at 90, a Y of 100 is set to 90. With LimitMin at -90, a Y of 250 reads as -110 and
    /// is set to -90, which reads back as 270. With the default limits of ±180, neither branch ever
    /// fires.
    /// </summary>
    void subC () //Limitサボり
    {
        //左右　今回LimitMax180度
        if(transform.localEulerAngles.y <= 180 && transform.localEulerAngles.y > LimitMax)
        {
            Vector3 rotate = transform.localEulerAngles;
            rotate.y = LimitMax;
            transform.localEulerAngles = rotate;
        }
        if(transform.localEulerAngles.y >= 180 && transform.localEulerAngles.y -360 < LimitMin)
        {
            Vector3 rotate = transform.localEulerAngles;
            rotate.y = LimitMin;
            transform.localEulerAngles = rotate;
        }
    }
}
