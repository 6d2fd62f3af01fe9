/*
 * Runs two groups of actions, A and B, after WaitTime seconds. Each group destroys one list of
 * objects, activates a second list and deactivates a third. OnClick starts all six coroutines. It
 * is called on Start when FlagStart is set, on each enable when FlagOnEnable is set, and on
 * collision or trigger enter, stay and exit events as chosen by FlagCollisionTrigger. Each call
 * starts a fresh set of coroutines, so repeated events such as OnCollisionStay queue repeated runs
 * of the same actions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameObjectController : MonoBehaviour
{
	//前提用
	[SerializeField]
	private FCT FlagCollisionTrigger;
    /// <summary>
    /// Chooses which physics callbacks call OnClick. None ignores all six, Collition uses the three
    /// collision callbacks and Trigger uses the three trigger callbacks.
    /// </summary>
    public enum FCT
    {
        None      ,
        Collition , 
        Trigger  
    };
	public bool FlagStart = true;
	public bool FlagOnEnable;
	/// <summary>
	/// One delay in seconds is shared by all six coroutines, so both groups act at the same moment
	/// after a call.
	/// </summary>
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

	void Start(){
		if(FlagStart){
			OnClick();
		}
	}
	void OnEnable(){
		if(FlagOnEnable){
			OnClick();
		}
	}
    // 衝突開始時に呼ばれるメソッド
    void OnCollisionEnter(Collision collision)
    {
		if(FlagCollisionTrigger==FCT.Collition){
			OnClick();
		}
    }
    // 衝突が継続する場合に呼ばれるメソッド
    void OnCollisionStay(Collision collision)
    {
		if(FlagCollisionTrigger==FCT.Collition){
			OnClick();
		}
    }
    // 衝突終了時に呼ばれるメソッド
    void OnCollisionExit(Collision collision)
    {
		if(FlagCollisionTrigger==FCT.Collition){
			OnClick();
		}
    }
    // トリガーに入った時に呼ばれるメソッド
    void OnTriggerEnter(Collider other)
    {
		// Comparing the enum's name string gives the same result as comparing with FCT.Trigger.
		if(FlagCollisionTrigger.ToString()=="Trigger"){
			OnClick();
		}
    }
    // トリガーに入っている時に呼ばれるメソッド
    void OnTriggerStay(Collider other)
    {
		if(FlagCollisionTrigger.ToString()=="Trigger"){
			OnClick();
		}
    }
    // トリガーから出た時に呼ばれるメソッド
    void OnTriggerExit(Collider other)
    {
		if(FlagCollisionTrigger.ToString()=="Trigger"){
			OnClick();
		}
    }
    /// <summary>
    /// This method is public and can be called from outside. Each call waits WaitTime on its own,
    /// independent of earlier calls.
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
		// The wait comes before the array is read, so the list contents at the end of the delay
		// are what get acted on.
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
				// On a GameObject, .gameObject returns the object itself, so this activates the
				// listed object directly.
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
    /// <summary>
    /// Group B repeats group A with its own three lists, on the same call and delay.
    /// </summary>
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
