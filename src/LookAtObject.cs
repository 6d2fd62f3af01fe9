/*
 * Each frame, turns toward Target, then keeps only the Euler angles whose flags are set. Each
 * unflagged axis keeps the last value stored for it, which is zero if that axis was never flagged.
 */
using UnityEngine;

public class LookAtObject : MonoBehaviour
{
	//ターゲットしているオブジェクトの角度を0度に戻す
	public bool DebugRay=true;
	public GameObject Target;
	public bool FlagX;
	public bool FlagY;
	public bool FlagZ;
	private float AnglesX;
	private float AnglesY;
	private float AnglesZ;

    void Update()
    {
		if(Target==null){
			Debug.Log( "Target == null" );
			return;
		}
		transform.LookAt (Target.transform);

		if(FlagX){
		AnglesX = transform.rotation.eulerAngles.x;
		}
		if(FlagY){
		AnglesY = transform.rotation.eulerAngles.y;
		}
		if(FlagZ){
		AnglesZ = transform.rotation.eulerAngles.z;
		}

		if(DebugRay){
		Debug.DrawRay (transform.position, transform.forward * 100, Color.blue);
		}
		// Rebuilding the rotation from the stored angles cancels the look-at on every unflagged
		// axis.
		transform.rotation = Quaternion.Euler (AnglesX, AnglesY, AnglesZ);
    }
}
