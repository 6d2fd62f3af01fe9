/*
 * Raises or lowers this object along local Y at SpeedMove units per second, following the
 * SenserVerticle flag of a SenserMoveVerticle. When FlagLimit is set, Y is then clamped between
 * LimitMin and LimitMax. Nothing happens while ButtonObj is unset.
 */
using UnityEngine;
//--------------------------------------------------
//カメラ 。
//--------------------------------------------------
public class CameraMoveVertical : MonoBehaviour
{
    // 変数
    public float SpeedMove = 1;
    public bool FlagLimit = true;
    public float LimitMax = 1.5f; //YのLimit値
    public float LimitMin = 0.5f; //YのLimit値
    public SenserMoveVerticle ButtonObj;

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
    /// Moves along the parent's Y axis rather than the camera's up vector, so the motion stays
    /// vertical at any view angle.
    /// </summary>
    void subA ()
    {
        if(ButtonObj.GetComponent<SenserMoveVerticle>().SenserVerticle > 0)
        {
            //移動処理
            transform.localPosition += new Vector3(0, SpeedMove, 0) * Time.deltaTime; //上移動
            //　移動処理[]
        }
        if(ButtonObj.GetComponent<SenserMoveVerticle>().SenserVerticle < 0)
        {
            //移動処理
            transform.localPosition += new Vector3(0, SpeedMove, 0) * (-1) * Time.deltaTime; //下移動
            //　移動処理[]
        }
    }
    /// <summary>
    /// Runs after subA in the same frame. With the defaults, a Y of 1.6 is set back to 1.5 and a Y
    /// of 0.4 is set up to 0.5.
    /// </summary>
    void subB ()
    {
        if(transform.localPosition.y < LimitMin)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, LimitMin, transform.localPosition.z);
        }
        if(transform.localPosition.y > LimitMax)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, LimitMax, transform.localPosition.z);
        }
    }
}
