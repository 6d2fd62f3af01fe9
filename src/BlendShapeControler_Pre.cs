/*
 * Animates one blend shape weight on a SkinnedMeshRenderer between Close_Size and Open_Size,
 * moving it by a speed per second each frame. Direction picks the motion: 1 opens, -1 closes, and
 * 0 holds still. Start launches a coroutine that resolves the shape index from ShapeName and keeps
 * Direction at 0 for Start_Time seconds. When the weight reaches its target, Update starts a pause
 * coroutine that zeroes Direction and, if Loop is set, reverses it after Open_Time or Close_Time.
 */
using System.Collections;
using UnityEngine;

public class BlendShapeControler_Pre : MonoBehaviour
{
	//開始の時間
	public float Start_Time;
	//オブジェクト
	public SkinnedMeshRenderer skinnedMeshRenderer;
	//Blendshapeの識別番号
	private int m_Index = 0;
 	//op1 開くか閉じるか
	public int Direction = 0;
 	//表示設定値
	public string ShapeName = "Fcl_ALL_Angry";
 	//開く／閉じるを繰り返す
	public bool Loop = true;
 	//現在の値
	public float Skin_Size = 0.0f;
 	//op1.1 開く速度
	public float Open_Speed = 0.1f;
 	//開く際の値
	public float Open_Size = 100.0f;
 	//開く時間
	public float Open_Time;
 	//op1.2 閉じる速度
	public float Close_Speed = 0.1f;
 	//閉じる値
	public float Close_Size = 0.0f;
 	//閉じる時間
	public float Close_Time;

    void Start()
    {
        StartCoroutine("StartTimeCoroutine");
    }
    private IEnumerator StartTimeCoroutine()
    {
		//秒控えあればtmpに格納
		int tmp = Direction;
		Direction = 0;
		//名前からBlendshapeの識別番号を取得
		m_Index = skinnedMeshRenderer.sharedMesh.GetBlendShapeIndex(ShapeName);
        //一時停止します。
        yield return new WaitForSeconds(Start_Time);
		//秒控えあればtmpから戻す
		Direction = tmp;
    }

    void Update()
    {
		//更新処理は毎フレーム 1フレームあたり 0.02秒程度（※環境次第）
		//現在の値
		Skin_Size = skinnedMeshRenderer.GetBlendShapeWeight(m_Index);

        if (Direction == 1)
        {
			// Open
			if (Skin_Size < Open_Size) {
				// Speed is per second. For example, Open_Speed 0.1 at 0.02 s per frame adds 0.002
				// per frame, so going from 0 to 100 takes about 1000 seconds.
				Skin_Size += Open_Speed * Time.deltaTime;
				if (Skin_Size > Open_Size) {Skin_Size = Open_Size;}
				skinnedMeshRenderer.SetBlendShapeWeight(m_Index, Skin_Size);
			}else{
                // The coroutine sets Direction to 0 before its first yield, so Update starts only
                // one pause per end of travel.
                StartCoroutine("OpenCloseTimeCoroutine",Open_Time);
			}
		}else if (Direction == -1){
			// Close
			if (Skin_Size > Close_Size) {
				Skin_Size -= Close_Speed * Time.deltaTime;
				if (Skin_Size < Close_Size) {Skin_Size = Close_Size;}
				skinnedMeshRenderer.SetBlendShapeWeight(m_Index, Skin_Size);
			}else{
                StartCoroutine("OpenCloseTimeCoroutine",Close_Time);
			}
		}
    }
    private IEnumerator OpenCloseTimeCoroutine(float Open_Close_Time)
    {
		//秒控えあればtmpに格納
		int tmp = Direction;
		Direction = 0;
        if(Loop){
	        //一時停止します。
	        yield return new WaitForSeconds(Open_Close_Time);
			//向きを反転して開く・閉じるを繰り返す
			Direction = tmp * -1;
        }
    }
}
