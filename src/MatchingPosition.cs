/*
 * Each frame, copies the target's world position on the flagged axes only and keeps this object's
 * own values on the others.
 */
using UnityEngine;

public class MatchingPosition : MonoBehaviour
{
    public GameObject targetObject;
	public bool FlagX;
	public bool FlagY;
	public bool FlagZ;
	private float PosX;
	private float PosY;
	private float PosZ;

    void Start()
    {
    }

    void Update()
    {
		if(FlagX){
		PosX = targetObject.transform.position.x;
		}else{
		PosX = transform.position.x;
		}
		if(FlagY){
		PosY = targetObject.transform.position.y;
		}else{
		PosY = transform.position.y;
		}
		if(FlagZ){
		PosZ = targetObject.transform.position.z;
		}else{
		PosZ = transform.position.z;
		}
        transform.position = new Vector3 (PosX, PosY, PosZ);
    }
}
