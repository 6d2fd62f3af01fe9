/*
 * Keeps a Toggle in step with StaticScript.ExitFlag. Start shows the flag's value without firing
 * change events, and OnClick copies the toggle's state back into the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlagChange : MonoBehaviour
{
    //Awake ー＞Start　順に、これ今回の記録。
    void Start()
    {
        if(GetComponent<Toggle>().isOn != StaticScript.ExitFlag)
        {
            GetComponent<Toggle>().SetIsOnWithoutNotify(StaticScript.ExitFlag);
        }
    }
    public void OnClick()
    {
        //trueなら✓、falseは☐
        StaticScript.ExitFlag = GetComponent<Toggle>().isOn;
        //ロゴパフォで言うとこの ON＝エグジット。Offはタイトルに戻る描写を省略したい者
    }
}
