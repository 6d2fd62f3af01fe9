/*
 * Watches a count each frame. Once the count falls to RemaindNum or below, it runs the same
 * delayed destroy, activate and deactivate groups A and B as GameObjectController, then disables
 * itself. In Array mode the count is the number of non-null entries in Arrays. In Child mode it is
 * this transform's direct child count. Setting enabled to false stops Update, so the actions fire
 * once, and the coroutines already started keep running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameObjectControllerB : MonoBehaviour
{
	//前提用
	[SerializeField]
	private AC ArrayChild;
    public enum AC
    {
        Array ,
        Child  
    };
	//Update
	public GameObject[] Arrays;
	/// <summary>
	/// This is the threshold count: the actions fire when the remaining objects number this many or
	/// fewer, so 0 waits until all of them are gone.
	/// </summary>
	public int RemaindNum;
	public float WaitTime;
	//--
	    // 削除オブジェクトリスト
	    public GameObject[] A_ArrayDestroy;
	    // 有効化オブジェクトリスト
	    public GameObject[] A_ArraySetActiveTrue;
	    // 無効化オブジェクトリスト
	    public GameObject[] A_ArraySetActiveFalse;
	//--
	    // 削除オブジェクトリスト
	    public GameObject[] B_ArrayDestroy;
	    // 有効化オブジェクトリスト
	    public GameObject[] B_ArraySetActiveTrue;
	    // 無効化オブジェクトリスト
	    public GameObject[] B_ArraySetActiveFalse;

    void Update()
    {
		if(ArrayChild.ToString()=="Array"){
			UpdateArray();
		}
		if(ArrayChild.ToString()=="Child"){
			UpdateChild();
		}
    }

    private void UpdateArray()
    {
		int countA=0;
		// 残っているオブジェクトを数える
		if (Arrays.Length != 0)
		{
			for (int num = 0; num < Arrays.Length; num++)
			{
				// Unity's overloaded equality makes destroyed objects compare equal to null, so
				// they drop out of the count.
				if(Arrays[num] != null){
					countA += 1;
				}
			}
			// For example, an Arrays list of 5 with RemaindNum 2 fires on the frame when three
			// have been destroyed and two remain.
			if (countA <= RemaindNum)
			{
				OnClick();
				enabled = false;
			}
		}else{
			// An empty Arrays list counts as already cleared and fires on the first frame.
			OnClick();
			enabled = false;
		}
    }
    private void UpdateChild()
    {
		if (transform.childCount <= RemaindNum)
		{
			OnClick();
			enabled = false;
		}
    }


    /// <summary>
    /// Starts the same six coroutines as GameObjectController, each waiting WaitTime seconds before
    /// it acts.
    /// </summary>
    public void OnClick()
    {
		StartCoroutine("A_SampleDestroy");
		StartCoroutine("A_SampleSetActiveTrue");
		StartCoroutine("A_SampleSetActiveFalse");
		StartCoroutine("B_SampleDestroy");
		StartCoroutine("B_SampleSetActiveTrue");
		StartCoroutine("B_SampleSetActiveFalse");
    }
    private IEnumerator A_SampleDestroy()
    {
		yield return new WaitForSeconds (WaitTime);
		// 削除オブジェクトが存在する場合、削除する
		if (A_ArrayDestroy.Length != 0)
		{
			for (int num = 0; num < A_ArrayDestroy.Length; num++)
			{
				Destroy(A_ArrayDestroy[num]);
			}
		}
    }
    private IEnumerator A_SampleSetActiveTrue()
    {
		yield return new WaitForSeconds (WaitTime);
		// 有効化オブジェクトが存在する場合、有効化する
		if (A_ArraySetActiveTrue.Length != 0)
		{
			for (int num = 0; num < A_ArraySetActiveTrue.Length; num++)
			{
				A_ArraySetActiveTrue[num].gameObject.SetActive(true);
			}
		}
    }
    private IEnumerator A_SampleSetActiveFalse()
    {
    	yield return new WaitForSeconds (WaitTime);
		// 無効化オブジェクトが存在する場合、無効化する
		if (A_ArraySetActiveFalse.Length != 0)
		{
			for (int num = 0; num < A_ArraySetActiveFalse.Length; num++)
			{
				A_ArraySetActiveFalse[num].gameObject.SetActive(false);
			}
		}
    }
    private IEnumerator B_SampleDestroy()
    {
		yield return new WaitForSeconds (WaitTime);
		// 削除オブジェクトが存在する場合、削除する
		if (B_ArrayDestroy.Length != 0)
		{
			for (int num = 0; num < B_ArrayDestroy.Length; num++)
			{
				Destroy(B_ArrayDestroy[num]);
			}
		}
    }
    private IEnumerator B_SampleSetActiveTrue()
    {
		yield return new WaitForSeconds (WaitTime);
		// 有効化オブジェクトが存在する場合、有効化する
		if (B_ArraySetActiveTrue.Length != 0)
		{
			for (int num = 0; num < B_ArraySetActiveTrue.Length; num++)
			{
				B_ArraySetActiveTrue[num].gameObject.SetActive(true);
			}
		}
    }
    private IEnumerator B_SampleSetActiveFalse()
    {
    	yield return new WaitForSeconds (WaitTime);
		// 無効化オブジェクトが存在する場合、無効化する
		if (B_ArraySetActiveFalse.Length != 0)
		{
			for (int num = 0; num < B_ArraySetActiveFalse.Length; num++)
			{
				B_ArraySetActiveFalse[num].gameObject.SetActive(false);
			}
		}
    }
}
