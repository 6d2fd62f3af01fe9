/*
 * Reads the file written by TransformSave and applies one line to each transform of targetObject
 * and its descendants, depth-first in the same order the save used. Each line holds nine
 * comma-separated invariant-culture floats: local position, local Euler angles and local scale.
 * subB is public and must be called from outside; it resets the line counter so each load starts
 * at the first line.
 */
using System;
using UnityEngine;
using System.IO;
using System.Globalization;

public class TransformLoad : MonoBehaviour
{
	public string filePath="transformData.txt";
	public GameObject targetObject; // Inspectorで設定する
	private string[] Line01;
	private int Line01_Number;
	private string[] Line02;

	void Start()
	{
	}
	
	public void subB()
	{
		if (targetObject != null)
		{
			// ファイルが存在するかどうかをチェックする
			if (File.Exists(filePath))
			{
				string text=File.ReadAllText(filePath);
				// A file saved from the same hierarchy has one line per transform plus an empty
				// entry after the final newline, and that entry is never reached.
				Line01 = text.Split("\n");
				Line01_Number = 0;
				subBB(targetObject.transform); // 子オブジェクトの取得
			}
			else
			{
				Debug.LogError("File is not Exist.");
			}
		}
		else
		{
			Debug.LogError("Target object is not assigned.");
		}
	}

    private void subBB(Transform parent)
    {
		Debug.Log( "X" );
		Debug.Log( Line01_Number.ToString()+' '+ 'x'+' ' +  Line01.Length.ToString() );
		// When the lines run out, this transform and all its descendants are left unchanged.
		if (Line01_Number < Line01.Length)
		{
			Debug.Log( "Y" );
			Debug.Log( Line01[Line01_Number] );
   		    Line02 = Line01[Line01_Number].Split(",");
			Line01_Number ++;
            parent.localPosition = new Vector3(float.Parse(Line02[0], CultureInfo.InvariantCulture), float.Parse(Line02[1], CultureInfo.InvariantCulture), float.Parse(Line02[2], CultureInfo.InvariantCulture));
            parent.localEulerAngles = new Vector3(float.Parse(Line02[3], CultureInfo.InvariantCulture), float.Parse(Line02[4], CultureInfo.InvariantCulture), float.Parse(Line02[5], CultureInfo.InvariantCulture));
            parent.localScale = new Vector3(float.Parse(Line02[6], CultureInfo.InvariantCulture), float.Parse(Line02[7], CultureInfo.InvariantCulture), float.Parse(Line02[8], CultureInfo.InvariantCulture));
		    foreach (Transform child in parent)
		    {
			    subBB(child);
			}
		}
	}
}
