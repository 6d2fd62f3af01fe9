using System;
using UnityEngine;
using System.IO;

public class TransformSave : MonoBehaviour
{
	public string filePath="transformData.txt";
	public GameObject targetObject; // Inspectorで設定する
	public bool FlagStart=false;
	private bool Flag;
	public int WaitFrame=1;

	void Update()
	{
        if (WaitFrame > 0)
        {
            WaitFrame--;
            return;
        }
		if(FlagStart){
			if(Flag==false){
			Flag=true;
			subA();
			
			}
		}
	}
	
	public void subA()
	{
		if (targetObject != null)
		{
			// ファイルが存在するかどうかをチェックする
			if (File.Exists(filePath))
			{
			    File.Delete(filePath);
			}
			subAA(targetObject.transform); // 子オブジェクトの取得
		}
		else
		{
			Debug.LogError("Target object is not assigned.");
		}
	}

    private void subAA(Transform parent)
    {
        Debug.Log(string.Format("Object: {0}, localPosition: {1}, Rotation: {2}, Scale: {3}", parent.name, parent.localPosition, parent.rotation, parent.localScale));

		string dataLine;
        dataLine = ""
        + parent.localPosition.x + ","
        + parent.localPosition.y + ","
        + parent.localPosition.z + ","
        + parent.localEulerAngles.x + ","
        + parent.localEulerAngles.y + ","
        + parent.localEulerAngles.z + ","
        + parent.localScale.x + ","
        + parent.localScale.y + ","
        + parent.localScale.z + "\n";
		File.AppendAllText(filePath, dataLine);

		foreach (Transform child in parent)
		{
			subAA(child);
		}
	}
}
