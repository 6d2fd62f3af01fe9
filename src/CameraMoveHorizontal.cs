/*
 * Slides this object across the horizontal plane according to the direction flags of a
 * SenserMoveHorizontal, and can also clamp its local X and Z inside a box. Update does nothing
 * while ButtonObj is unset. Otherwise subA moves the object, and when FlagLimit is on, subB clamps
 * it afterward. A step past an edge is therefore pulled back in the same frame.
 */
using UnityEngine;
//--------------------------------------------------
//カメラ 。
//--------------------------------------------------
public class CameraMoveHorizontal : MonoBehaviour
{
    // 変数
    public float SpeedMove = 1;
    public bool FlagLimit = true;
    public float X_LimitMax = 2; //XのLimit値
    public float X_LimitMin = -2;
    public float Z_LimitMax = 2; //ZのLimit値
    public float Z_LimitMin = -2;
    public SenserMoveHorizontal ButtonObj;

    // Update is called once per frame
    void Update()
    {
        //光学センサ呼び出し
        //　光学センサ取得[]
        if (ButtonObj != null) 
        {
            subA();
            if(FlagLimit)
            {
                subB();
            }        
        }
        //　光学センサ購入[]
    }
    /// <summary>
    /// Each direction takes the main camera's forward or right vector, zeroes its Y, and
    /// renormalizes it. Movement stays level and at full speed whatever the pitch. For example,
    /// forward (0, 0.6, 0.8) becomes (0, 0, 0.8) and then (0, 0, 1). If the camera looks straight
    /// up or down, the flattened vector normalizes to zero and the object does not move.
    /// </summary>
    void subA ()
    {
        if(ButtonObj.GetComponent<SenserMoveHorizontal>().SenserMoveForwardBack > 0)
        {
            //移動処理
            transform.localPosition += Vector3.Scale(Camera.main.transform.forward, new Vector3(1, 0f, 1)).normalized * SpeedMove * Time.deltaTime; //前進
            //　移動処理[]
        }
        if(ButtonObj.GetComponent<SenserMoveHorizontal>().SenserMoveForwardBack < 0)
        {
            //移動処理
            transform.localPosition += Vector3.Scale(Camera.main.transform.forward, new Vector3(1, 0f, 1)).normalized * SpeedMove * (-1) * Time.deltaTime; //後退
            //　移動処理[]
        }
        // A positive SenserMoveLeftRight moves against the camera's right vector, and a negative
        // value moves along it.
        if(ButtonObj.GetComponent<SenserMoveHorizontal>().SenserMoveLeftRight > 0)
        {
            //移動処理
            transform.localPosition += Vector3.Scale(Camera.main.transform.right, new Vector3(1, 0f, 1)).normalized * SpeedMove * (-1) * Time.deltaTime; //左移動
            //　移動処理[]
        }
        if(ButtonObj.GetComponent<SenserMoveHorizontal>().SenserMoveLeftRight < 0)
        {
            //移動処理
            transform.localPosition += Vector3.Scale(Camera.main.transform.right, new Vector3(1, 0f, 1)).normalized * SpeedMove * Time.deltaTime; //右移動
            //　移動処理[]
        }
    }
    /// <summary>
    /// Clamps X and Z independently against their own Min and Max and leaves Y untouched. For
    /// example, with X_LimitMin at -2, an X of -2.3 is set to -2.
    /// </summary>
    void subB ()
    {
        if(transform.localPosition.x < X_LimitMin)
        {
            transform.localPosition = new Vector3(X_LimitMin, transform.localPosition.y, transform.localPosition.z);
        }
        if(transform.localPosition.x > X_LimitMax)
        {
            transform.localPosition = new Vector3(X_LimitMax, transform.localPosition.y, transform.localPosition.z);
        }

        if(transform.localPosition.z < Z_LimitMin)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, Z_LimitMin);
        }
        if(transform.localPosition.z > Z_LimitMax)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y,Z_LimitMax);
        }
    }
}
