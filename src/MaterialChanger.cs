/*
 * Replaces the material in slot MaterialNumber with Ma on Target's MeshRenderer,
 * SkinnedMeshRenderer, or both. The change runs on Start, on enable, or through OnClick.
 */
using UnityEngine;

public class MaterialChanger : MonoBehaviour
{
	public bool FlagStart=true;
	public bool FlagOnEnable;
	//前提用
	public GameObject Target;
	public int MaterialNumber;
	public Material Ma;

	void Start(){
		if(FlagStart){
			MaterialChange();
		}
	}
	void OnEnable(){
		if(FlagOnEnable){
			MaterialChange();
		}
	}

    public void OnClick()
    {
	MaterialChange();
	}
	
    // マテリアルを変更する
    public void MaterialChange()
    {
		// The two renderer checks are independent, so an object that carries both renderer types
		// gets the swap on each.
		if(Target.GetComponent<MeshRenderer>()){
			// マテリアルの配列を取得する
			Material[] changeMaterials = Target.GetComponent<MeshRenderer>().materials;
			// マテリアル数分ループする
			for (int i = 0; i < Target.GetComponent<MeshRenderer>().materials.Length; i++)
			{
				// 現在のマテリアルを取得する
				changeMaterials[i] = Target.GetComponent<MeshRenderer>().materials[i];
				// 取得したインデックスが指定したインデックスと同じならマテリアルを変更する
				if (i == MaterialNumber)
				{
					// A MaterialNumber outside the slot range matches no iteration, so nothing is
					// replaced but the array is still assigned back. Reading .materials gives the
					// renderer its own instances, so only Target changes.
					changeMaterials[i] = Ma;
				}
			}
			// マテリアルを設定する
			Target.GetComponent<MeshRenderer>().materials = changeMaterials;
		}
		if(Target.GetComponent<SkinnedMeshRenderer>()){
			// マテリアルの配列を取得する
			Material[] changeMaterials = Target.GetComponent<SkinnedMeshRenderer>().materials;
			// マテリアル数分ループする
			for (int i = 0; i < Target.GetComponent<SkinnedMeshRenderer>().materials.Length; i++)
			{
				// 現在のマテリアルを取得する
				changeMaterials[i] = Target.GetComponent<SkinnedMeshRenderer>().materials[i];
				// 取得したインデックスが指定したインデックスと同じならマテリアルを変更する
				if (i == MaterialNumber)
				{
					changeMaterials[i] = Ma;
				}
			}
			// マテリアルを設定する
			Target.GetComponent<SkinnedMeshRenderer>().materials = changeMaterials;
		}
	}
}
