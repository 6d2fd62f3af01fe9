/*
 * At Start, records the local position and rotation of this object and every descendant, plus the
 * field of view of each Camera among them. On every frame that the linked ButtonsReset reports
 * FlagReset above 0, all of these values are restored. Start first counts the nodes recursively
 * and sizes the arrays. It then fills them in the same depth-first order, so index i in Arrays,
 * pos and eul refers to one object.
 */
using UnityEngine;
//--------------------------------------------------
public class CameraReset : MonoBehaviour
{
    public ButtonsReset ButtonObj;
    public GameObject[] Arrays;//なんか配列
    private Vector3[] pos;
    private Vector3[] eul;
    private int cnt_child = 0;
    private int set_child = 0;

    public Camera[] ArraysCamera;//なんか配列
    public float[] ArraysFOV;
    private int cnt_camera = 0;
    private int set_camera = 0;
    //--------------------------------------
    void Start()
    {
        // This object is counted first; the fill below gives it index 0.
        cnt_child += 1;
        if(this.gameObject.GetComponent<Camera>() != null)
        {
            cnt_camera += 1;
        }
        Count_Children(this.gameObject);
        // Resize sets the length to the counted total, and the fill below overwrites every slot,
        // so nothing assigned in the inspector survives.
        System.Array.Resize(ref Arrays, cnt_child);//なんか大きさ
        System.Array.Resize(ref pos, cnt_child);
        System.Array.Resize(ref eul, cnt_child);

        Arrays[set_child] = this.gameObject;
        pos[set_child] = this.transform.localPosition;
        eul[set_child] = this.transform.localEulerAngles;
        set_child += 1;
        Set_Children(this.gameObject);

        Debug.Log(cnt_camera);
        System.Array.Resize(ref ArraysCamera, cnt_camera);//なんか大きさ
        System.Array.Resize(ref ArraysFOV, cnt_camera);
        Set_Camera_FOV();
    }
    //--------------------------------------
    private void Count_Children(GameObject Obj)
    {
        // Recurses into each child before counting it, so the total covers the whole subtree.
        for (int i = 0; i < Obj.transform.childCount; i++)
        {
            Count_Children(Obj.transform.GetChild(i).gameObject);
            cnt_child += 1;
            if(Obj.transform.GetChild(i).gameObject.GetComponent<Camera>() != null)
            {
                cnt_camera += 1;
            }
        }
    }
    /// <summary>
    /// Stores each child before descending into it, so every parent comes before its own children.
    /// For example, root A with child B, which holds C, gives A, B, C.
    /// </summary>
    private void Set_Children(GameObject Obj)
    {
        for (int i = 0; i < Obj.transform.childCount; i++)
        {
            Arrays[set_child] = Obj.transform.GetChild(i).gameObject;
            pos[set_child] = Arrays[set_child].transform.localPosition;
            eul[set_child] = Arrays[set_child].transform.localEulerAngles;
            set_child += 1;
            Set_Children(Obj.transform.GetChild(i).gameObject);
        }
    }
    /// <summary>
    /// Walks the objects in stored order, so ArraysCamera[k] and ArraysFOV[k] describe the same
    /// camera. cnt_camera counted these same objects, so both arrays fill exactly.
    /// </summary>
    private void Set_Camera_FOV()
    {
        for (int i = 0; i < Arrays.Length; i++)
        {
            if(Arrays[i].GetComponent<Camera>() != null)
            {
                ArraysCamera[set_camera] = Arrays[i].GetComponent<Camera>();
                ArraysFOV[set_camera] = Arrays[i].GetComponent<Camera>().fieldOfView;
                set_camera += 1;
            }           
        }        
    }

    // Update is called once per frame
    void Update()
    {
        //リセットボタン取得
        if(ButtonObj != null)
        {
            //リセットボタンが押されたら
            if(ButtonObj.GetComponent<ButtonsReset>().FlagReset > 0)
            {
                //“すべての子の”
                for (int i = 0; i < Arrays.Length; i++)
                {
                    // Restoring repeats on every frame the flag stays up, so holding reset keeps
                    // everything at the saved values.
                    Arrays[i].transform.localPosition = pos[i];
                    Arrays[i].transform.localEulerAngles = eul[i];
                }
                for (int i = 0; i < ArraysCamera.Length; i++)
                {
                    ArraysCamera[i].fieldOfView = ArraysFOV[i];
                }
            }
        }
        //リセット取得終了
    }
}
