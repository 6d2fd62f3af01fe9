using UnityEngine;
//ボタン類の感知とか 。
//--------------------------------------------------
public class SenserRotateArrows : MonoBehaviour
{
    public VariableJoystick variableJoystick;
    public float Range = 0.2f;//Range
    public int SenserRotateUpDown = 0;//フラグ::動いてるなら+
    public int SenserRotateLeftRight = 0;//フラグ::動いてるなら+
    public KeyCode ArrowUp = KeyCode.UpArrow;
    public KeyCode ArrowDown = KeyCode.DownArrow;
    public KeyCode ArrowLeft = KeyCode.LeftArrow;
    public KeyCode ArrowRight = KeyCode.RightArrow;

    /// <summary>
    /// FixedUpdate is called every fixed frame-rate frame.
    /// </summary>
    void FixedUpdate()
    {
        //     方向入力@W : ( 上主力 ) ※      & @S : ( 下主力 ) ※      ||       否定
        if (
            (variableJoystick.Direction.y >= (Range * 1.0f) || Input.GetKey(ArrowUp))       &       !Input.GetKey(ArrowDown) //( 上主力 )
        )
        {
            SenserRotateUpDown = +1;
        }
        //     方向入力@W : ( 下主力 ) ※      & @S : ( 上主力 ) ※      ||       否定
        else if (
            (variableJoystick.Direction.y <= ((-1) * Range * 1.0f) || Input.GetKey(ArrowDown))       &       !Input.GetKey(ArrowUp) //( 下主力 )
        )
        {
            SenserRotateUpDown = -1;
        }
        else 
        {
            SenserRotateUpDown = 0;
        }

        //     方向入力@A : ( 左主力 ) ※      & @D : ( 右主力 )        ||       否定
        if (
            (variableJoystick.Direction.x <= ((-1) * Range * 1.0f) || Input.GetKey(ArrowLeft))       &      !Input.GetKey(ArrowRight) //( 左主力 )
        )
        {
            SenserRotateLeftRight = +1;
        }
        //     方向入力@A : ( 右主力 ) ※      & @D : ( 左主力 )        ||       否定
        else if (
            (variableJoystick.Direction.x >= (Range * 1.0f) || Input.GetKey(ArrowRight))       &      !Input.GetKey(ArrowLeft) //( 右主力 )
        )
        {
            SenserRotateLeftRight = -1;
        }
        else 
        {
            SenserRotateLeftRight = 0;
        }
    }
}
