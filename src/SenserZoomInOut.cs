using UnityEngine;
//ボタン類の感知とか 。
//--------------------------------------------------
public class SenserZoomInOut : MonoBehaviour
{
    public VariableJoystick variableJoystick;
    public float Range = 0.2f;

    //ズームイン＆アウトのフラグ
    public int SenserZoom = 0;

    public KeyCode ZoomInKey = KeyCode.PageUp;//キーボード
    public KeyCode ZoomOutKey = KeyCode.PageDown;//キーボード
    /// <summary>
    /// FixedUpdate is called every fixed frame-rate frame.
    /// </summary>
    void FixedUpdate()
    {
        //ズームイン＆アウトのフラグ
        //     方向入力@ZoomIn : ( プラス主力 ) ※      & @ZoomOut : ( マイナス主力 ) ※      ||       否定
        if (
            ( variableJoystick.Direction.y >= ( Range * 1.0f ) || Input.GetKey(ZoomInKey) )       &       !Input.GetKey(ZoomOutKey) //( 上主力 )
        )
        {
            SenserZoom = +1;
        }
        //     方向入力@ZoomIn : ( マイナス主力 ) ※      & @ZoomOut : ( プラス主力 ) ※      ||       否定
        else if (
            ( variableJoystick.Direction.y <= ( (-1) * Range * 1.0f ) || Input.GetKey(ZoomOutKey) )       &       !Input.GetKey(ZoomInKey) //( 下主力 )
        )
        {
            SenserZoom = -1;
        }
        else 
        {
            SenserZoom = 0;
        }
        //ズームイン＆アウトのフラグ終了
    }
}
