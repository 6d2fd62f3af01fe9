/*
 * On Start, spawns one prefab chosen at random from Obj at pos with no rotation. An empty array
 * spawns nothing.
 */
using System;
using UnityEngine;

public class RandomSpwaner : MonoBehaviour
{
    public Vector3 pos;

    //オブジェクト
    public GameObject[] Obj;

    //Start    
    void Start()
    {
        //発生させるオブジェクトが入った配列の長さを取得
        int count = Obj.Length;
        if (count > 0)
        {
            // 0から配列の長さの範囲で整数をランダムで取得
            int rnd = UnityEngine.Random.Range(0, count);
            
            //配列からランダムで取得された番号のプレハブを指定座標にオブジェクトを配置（生成）
            Instantiate(Obj[rnd], pos, Quaternion.identity);
        }
    }
}
