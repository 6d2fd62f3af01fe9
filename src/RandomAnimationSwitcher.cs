/*
 * Plays a random entry from animations with crossfades, repeating it loopCount times, waits
 * transitionDelay, then picks again, without end. Update lets keys 1, 2 and 3 set the Animator
 * speed to 0.5, 1 and 1.5. GetCurrentAnimationLength divides the clip length by that speed, so
 * each wait matches one play at the current speed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RandomAnimationSwitcher : MonoBehaviour
{
    public Animator animator;

    // 各キャラクターのアニメーションと回数のリスト
    public List<AnimationData> animations = new List<AnimationData>();
    private int currentLoop;
    private AnimationData currentAnimation;

    public float transitionDelay = 0.5f;
    public float transitionTime = 0.3f;
	//制限つきランダム再生

    float speedMultiplier = 1.0f; // アニメーションの再生速度（初期値は等速）

    void Start()
    {
        if (animator == null)
        {
            animator = GetComponent<Animator>();
        }

		//各オブジェクトのアニメーションを組んで再生
        StartCoroutine(PlayRandomAnimations());
    }

    void Update()
    {
        // 1 キーが押されたら再生速度を遅くする
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            speedMultiplier = 0.5f;
        }
        // 2 キーが押されたら再生速度を通常にする
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            speedMultiplier = 1.0f;
        }
        // 3 キーが押されたら再生速度を早くする
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            speedMultiplier = 1.5f;
        }

        //アニメーターの再生速度を調整する
        animator.speed = speedMultiplier;
    }

    System.Collections.IEnumerator PlayRandomAnimations()
    {
        while (true)
        {
            // ランダムにアニメーションを選択
            currentAnimation = animations[UnityEngine.Random.Range(0, animations.Count)];
            currentLoop = 0;

            // 指定した回数だけアニメーションを繰り返し再生
            while (currentLoop < currentAnimation.loopCount)
            {
                animator.CrossFade(currentAnimation.animationName, transitionTime);
                // The length is computed when the wait starts. Pressing a speed key during the
                // wait changes the play speed but not this wait.
                yield return new WaitForSeconds(GetCurrentAnimationLength());
                currentLoop++;
            }

            // ランダム再生後の待機時間
            yield return new WaitForSeconds(transitionDelay);
        }
    }

    // 現在のアニメーションの長さを取得
    float GetCurrentAnimationLength()
    {
        // Uses the first controller clip whose name equals animationName. For example, a 2-second
        // clip at speed 0.5 gives a 4-second wait.
        return Array.Find(animator.runtimeAnimatorController.animationClips, clip => clip.name == currentAnimation.animationName).length / speedMultiplier;
    }

    // AnimationDataクラスの定義
    [System.Serializable]
    public class AnimationData
    {
        /// <summary>
        /// This must match a clip name in the controller for the length lookup to find a clip.
        /// </summary>
        public string animationName;
        public int loopCount = 1;
    }
}
