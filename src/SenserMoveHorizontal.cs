using UnityEngine;
//ボタン類の感知とか 。
//--------------------------------------------------
public class SenserMoveHorizontal : MonoBehaviour
{
    public VariableJoystick variableJoystick;//バーチャルジョイスティック
    public float Range = 0.2f;
    public int SenserMoveForwardBack = 0;//フラグ::動いてるなら+
    public int SenserMoveLeftRight = 0;//フラグ::動いてるなら+
    public KeyCode KeyW = KeyCode.W;
    public KeyCode KeyS = KeyCode.S;
    public KeyCode KeyA = KeyCode.A;
    public KeyCode KeyD = KeyCode.D;

    /// <summary>
    /// FixedUpdate is called every fixed frame-rate frame.
    /// </summary>
    void FixedUpdate()
    {
        //     方向入力@W : ( 上主力 ) ※      & @S : ( 下主力 ) ※      ||       否定
        if (
            (variableJoystick.Direction.y >= (Range * 1.0f) || Input.GetKey(KeyW))       &       !Input.GetKey(KeyS) //( 上主力 )
        )
        {
            SenserMoveForwardBack = +1;
        }
        //     方向入力@W : ( 下主力 ) ※      & @S : ( 上主力 ) ※      ||       否定
        else if (
            (variableJoystick.Direction.y <= ((-1) * Range * 1.0f) || Input.GetKey(KeyS))       &       !Input.GetKey(KeyW) //( 下主力 )
        )
        {
            SenserMoveForwardBack = -1;
        }
        else 
        {
            SenserMoveForwardBack = 0;
        }

        //     方向入力@A : ( 左主力 ) ※      & @D : ( 右主力 )        ||       否定
        if (
            (variableJoystick.Direction.x <= ((-1) * Range * 1.0f) || Input.GetKey(KeyA))       &      !Input.GetKey(KeyD) //( 左主力 )
        )
        {
            SenserMoveLeftRight = +1;
        }
        //     方向入力@A : ( 右主力 ) ※      & @D : ( 左主力 )        ||       否定
        else if (
            (variableJoystick.Direction.x >= (Range * 1.0f) || Input.GetKey(KeyD))       &      !Input.GetKey(KeyA) //( 右主力 )
        )
        {
            SenserMoveLeftRight = -1;
        }
        else 
        {
            SenserMoveLeftRight = 0;
        }
        
    }
}
