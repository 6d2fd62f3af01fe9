/*
 * Writes the local position, Euler angles and scale of targetObject and every descendant to
 * filePath, one comma-separated line per transform, in the depth-first order that TransformLoad
 * reads back. subA deletes any existing file first because subAA appends line by line. When
 * FlagStart is set, Update calls subA once, after skipping WaitFrame frames.
 */
using System;
using UnityEngine;
using System.IO;
using System.Globalization;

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
            // For example, WaitFrame 1 skips the first Update, so the automatic save runs on the
            // second frame at the earliest.
            WaitFrame--;
            return;
        }
		if(FlagStart){
			// Flag latches after the first save, so Update saves only once even though FlagStart
			// stays true.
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
        // The log shows world rotation as a quaternion, while the file stores local Euler angles.
        Debug.Log(string.Format("Object: {0}, localPosition: {1}, Rotation: {2}, Scale: {3}", parent.name, parent.localPosition, parent.rotation, parent.localScale));

		string dataLine;
        dataLine = ""
        + parent.localPosition.x.ToString(CultureInfo.InvariantCulture) + ","
        + parent.localPosition.y.ToString(CultureInfo.InvariantCulture) + ","
        + parent.localPosition.z.ToString(CultureInfo.InvariantCulture) + ","
        + parent.localEulerAngles.x.ToString(CultureInfo.InvariantCulture) + ","
        + parent.localEulerAngles.y.ToString(CultureInfo.InvariantCulture) + ","
        + parent.localEulerAngles.z.ToString(CultureInfo.InvariantCulture) + ","
        + parent.localScale.x.ToString(CultureInfo.InvariantCulture) + ","
        + parent.localScale.y.ToString(CultureInfo.InvariantCulture) + ","
        + parent.localScale.z.ToString(CultureInfo.InvariantCulture) + "\n";
		// Invariant culture writes a dot as the decimal separator, so the commas between the nine
		// values stay unambiguous for TransformLoad.
		File.AppendAllText(filePath, dataLine);

		foreach (Transform child in parent)
		{
			subAA(child);
		}
	}
}
