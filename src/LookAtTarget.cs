/*
 * Points this object's local up axis at target. Quick mode does it at once; Slow mode turns at
 * most maxRadiansDelta degrees per frame, since RotateTowards takes degrees.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour
{
	//前提用
	[SerializeField]
	private QS QuickSlow;
    public enum QS
    {
        Quick ,
        Slow  
    };
	//Update
    public float maxRadiansDelta = 2f;
	public Transform target;
	public bool DebugRay=true;
    void Update()
    {
		if(target!=null){
			if(QuickSlow.ToString()=="Quick"){
			transform.LookAt(target.transform.position);
			// LookAt aims the forward axis at the target. The 90-degree turn about local X then
			// carries the up axis onto that line, which the red debug ray along transform.up
			// shows.
			transform.rotation *= Quaternion.AngleAxis(90f, Vector3.right);
			}
			if(QuickSlow.ToString()=="Slow"){
			Quaternion targetRotation = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up) * Quaternion.AngleAxis(90f, Vector3.right);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, targetRotation, maxRadiansDelta);
			}
			if(DebugRay){
			Debug.DrawRay (transform.position, transform.up * 100, Color.red);
			}
		}
    }
}
