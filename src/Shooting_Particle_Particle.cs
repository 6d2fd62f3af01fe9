/*
 * Deals AttackPoint damage to any Shooting_Particle_Target that this object's particles or
 * collider touch. It also spawns prefabObject at the target's position and rotation. Particle
 * collisions, collision enter and collision stay all call Eff and then Hit, so a lasting contact
 * deals damage and spawns an effect on every physics step.
 */
using UnityEngine;

public class Shooting_Particle_Particle : MonoBehaviour
{
	//前提用
	public enum StrParent
	{
        /// <summary>
        /// Chooses the parent of the spawned effect: None leaves it unparented, This parents it to
        /// the hit object, and Parent parents it to the hit object's parent.
        /// </summary>
        None   ,
        This   ,
        Parent  
	};
	[SerializeField]
	private StrParent strParent;

	//Script
	public int AttackPoint = 10;
	public GameObject prefabObject;

    void Start()
    {
    }

    void Update()
    {
    }

    private void OnParticleCollision (GameObject obj)
    {
		Eff(obj);
		Hit(obj);
	}
    // 衝突開始時に呼ばれるメソッド
    void OnCollisionEnter(Collision collision)
    {
		Eff(collision.gameObject);
		Hit(collision.gameObject);
    }
    // 衝突が継続する場合に呼ばれるメソッド
    void OnCollisionStay(Collision collision)
    {
		Eff(collision.gameObject);
		Hit(collision.gameObject);
    }

	void Hit(GameObject obj){
		Debug.Log("衝突");
		if(obj.GetComponent<Shooting_Particle_Target>()){
			// This only subtracts damage. The target checks HitPoint in its own Update and removes
			// itself at zero.
			obj.GetComponent<Shooting_Particle_Target>().HitPoint -= AttackPoint;
		}
	}
	void Eff(GameObject obj){
		Debug.Log("効果");
		if(obj.GetComponent<Shooting_Particle_Target>() && (prefabObject != null)){
			Vector3 positionObj = new Vector3(obj.gameObject.transform.position.x, obj.gameObject.transform.position.y, obj.gameObject.transform.position.z);
			float objX=obj.transform.rotation.eulerAngles.x;
			float objY=obj.transform.rotation.eulerAngles.y;
			float objZ=obj.transform.rotation.eulerAngles.z;
			//プレハブの生成場所 親を指定は単一なので位置指定が微妙
         	if(strParent.ToString()=="None"){
				Instantiate(prefabObject, positionObj, Quaternion.Euler (objX, objY, objZ));
			}
			//プレハブの生成場所 Shootingの配下にできる オブジェクトのトランスフォームを子生成位置に破いで移動
         	if(strParent.ToString()=="This"){
				// Because it is parented to the hit object, the effect is destroyed along with the
				// target when the target destroys itself.
				Instantiate(prefabObject, positionObj, Quaternion.Euler(objX, objY, objZ), obj.gameObject.transform);
         	}
			//プレハブの生成場所 Shootingの配下Boxの 子生成位置のトランスフォームを生成
         	if(strParent.ToString()=="Parent"){
				Instantiate(prefabObject, positionObj, Quaternion.Euler(objX, objY, objZ), obj.gameObject.transform.parent);
	        }
        }
	}
}
