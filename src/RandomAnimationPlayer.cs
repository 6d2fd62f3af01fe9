/*
 * Plays the Animator controller's clips one after another in random order, without end. Start
 * collects every clip name. A coroutine then loops: it draws a random speed between
 * MinSpeedMultiplier and MaxSpeedMultiplier, picks a random clip, and plays it, or crossfades into
 * it when FlagFade is set. It then waits the clip's length divided by the speed. When fading, an
 * extra random pause follows each clip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RandomAnimationPlayer : MonoBehaviour
{
    public Animator animator;
    private List<string> animationNames = new List<string>();
	//アニメーション速度
	public float MaxSpeedMultiplier=2;
	public float MinSpeedMultiplier=1;
	private float SpeedMultiplier=1.0f;
	//フェードするか
	public bool FlagFade;
	private float transitionTime = 0.3f;
	private float transitionDelay = 0.5f;
	//フェードするなら
	public float MaxTransitionTime = 0.3f;
	public float MaxTransitionDelay = 0.5f;
	public float MinTransitionTime = 0.3f;
	public float MinTransitionDelay = 0.5f;

    void Start()
    {
        if (animator == null)
        {
            animator = GetComponent<Animator>();
        }
        foreach (AnimationClip clip in animator.runtimeAnimatorController.animationClips)
        {
			//モーションの名前で取得
            animationNames.Add(clip.name);
	        Debug.Log( clip.name );
        }
        StartCoroutine(PlayRandomAnimations());
    }

    System.Collections.Generic.IEnumerator<WaitForSeconds> PlayRandomAnimations()
    {
        while (true)
        {
			//設定した速度の範囲内でランダムになる
			SpeedMultiplier = UnityEngine.Random.Range(MinSpeedMultiplier,MaxSpeedMultiplier);
        	animator.speed = SpeedMultiplier;
			//アニメーションの個数の範囲内でランダムになる
            string animationName = animationNames[UnityEngine.Random.Range(0, animationNames.Count)];
    		Debug.Log( animationName );
            if(!FlagFade){
            animator.Play(animationName);//フェードのない再生
			
			//現在のアニメーションの長さを次回の遅延として設定
            yield return new WaitForSeconds(Array.Find(animator.runtimeAnimatorController.animationClips, clip => clip.name == animationName).length  / SpeedMultiplier);
            }else{
			// The crossfade duration is drawn fresh for each clip, within MinTransitionTime to
			// MaxTransitionTime.
			transitionTime = UnityEngine.Random.Range(MinTransitionTime,MaxTransitionTime);
            animator.CrossFade(animationName, transitionTime);//フェードする再生
			
			//現在のアニメーションの長さを次回の遅延として設定
            yield return new WaitForSeconds(Array.Find(animator.runtimeAnimatorController.animationClips, clip => clip.name == animationName).length  / SpeedMultiplier);
            transitionDelay = UnityEngine.Random.Range(MinTransitionDelay,MaxTransitionDelay);
            yield return new WaitForSeconds(transitionDelay);
            }
        }
    }
}
