/*
 * Holds HitPoint, which Shooting_Particle_Particle lowers. Once HitPoint is zero or less, the next
 * Update clamps it to 0 and spawns prefabObject at this object's position and rotation, under this
 * object's parent when FlagChild is set. It then destroys this object.
 */
using UnityEngine;

public class Shooting_Particle_Target : MonoBehaviour
{
	public int HitPoint = 100;
	//子生成位置で生成
	public bool FlagChild;
	public GameObject prefabObject;

    void Update()
    {
        if (HitPoint <= 0)
        {
            if(HitPoint < 0){
                HitPoint = 0;
            }
			Vector3 positionObj = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
			float objX=gameObject.transform.rotation.eulerAngles.x;
			float objY=gameObject.transform.rotation.eulerAngles.y;
			float objZ=gameObject.transform.rotation.eulerAngles.z;
			if(prefabObject != null){
				if(FlagChild){
				//（子生成位置）
				Instantiate(prefabObject, positionObj, Quaternion.Euler (objX, objY, objZ), gameObject.transform.parent);
				}else{
				//（親生成位置）
				Instantiate(prefabObject, positionObj, Quaternion.Euler (objX, objY, objZ));
				}
			}
			//自分と紐づけているパーティクルを消す
			Destroy(gameObject);
        }
    }
}
