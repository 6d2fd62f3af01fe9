/*
 * Merges a held UI button and a keyboard key into one reset flag. Button_Reset_Down and
 * Button_Reset_Up set and clear the held state, and each frame FlagReset reads 1 while either
 * input is held and 0 otherwise.
 */
using UnityEngine;
//ボタン類の感知とか 。
//--------------------------------------------------
public class ButtonsReset : MonoBehaviour
{
    //フラグ用
    private bool Button_Reset;
    public int FlagReset = 0;

    public KeyCode ResetKey = KeyCode.M;
    // Update is called once per frame
    void Update()
    {
        //このゲームではキーボード＆ボタンの役割です。元も子もねぇよこのゲーム。
        if(Button_Reset || Input.GetKey(ResetKey))
        {
            FlagReset = 1;
        }
        else
        {
            FlagReset = 0;
        }
    }
    public void Button_Reset_Down()
    {
        Button_Reset = true;
    }
    public void Button_Reset_Up()
    {
        Button_Reset = false;
    }
}
