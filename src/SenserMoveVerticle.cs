using UnityEngine;
//ボタン類の感知とか 。
//--------------------------------------------------
public class SenserMoveVerticle : MonoBehaviour
{
    public VariableJoystick variableJoystick;
    public float Range = 0.2f;//Range
    public int SenserVerticle = 0;//フラグ::動いてるなら+
    public KeyCode MoveUpKey = KeyCode.Q;
    public KeyCode MoveDownKey = KeyCode.Z;

    /// <summary>
    /// FixedUpdate is called every fixed frame-rate frame.
    /// </summary>
    void FixedUpdate()
    {
        //     方向入力@W : ( 上主力 ) ※      & @S : ( 下主力 ) ※      ||       否定
        if (
            (variableJoystick.Direction.y >= (Range * 1.0f) || Input.GetKey(MoveUpKey))       &       !Input.GetKey(MoveDownKey) //( 上主力 )
        )
        {
            SenserVerticle = +1;
        }
        //     方向入力@W : ( 下主力 ) ※      & @S : ( 上主力 ) ※      ||       否定
        else if (
            (variableJoystick.Direction.y <= ((-1) * Range * 1.0f) || Input.GetKey(MoveDownKey))       &       !Input.GetKey(MoveUpKey) //( 下主力 )
        )
        {
            SenserVerticle = -1;
        }
        else 
        {
            SenserVerticle = 0;
        }
    }
}
