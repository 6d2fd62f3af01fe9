/*
 * Ends the level on the player's first relevant collision. Touching any object in ObjectGoal
 * starts NextSceneA's scene change, and touching any in ObjectEnemy starts NextSceneB's.
 * FlagTouched then latches, so later collisions do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Run_Player : MonoBehaviour
{
    private bool FlagTouched;
    public GameObject[] ObjectGoal;
    public ManipiletoFadeOut NextSceneA;
    public GameObject[] ObjectEnemy;
    public ManipiletoFadeOut NextSceneB;

    private void OnCollisionEnter(Collision collision)
    {
        if (FlagTouched == false)
        {
            Debug.Log(collision.gameObject.name);
            //GoalMan
            if (ObjectGoal.Length != 0)
            {
                for (int i = 0; i < ObjectGoal.Length; i++)
                {
                    // Null entries, such as objects already destroyed, are skipped.
                    if (ObjectGoal[i] != null)
                    {
                        if (collision.gameObject == ObjectGoal[i])
                        {
                            FlagTouched = true;
                            Debug.Log("touched!!");
                            NextSceneA.GetComponent<ManipiletoFadeOut>().NextSceneChengeAndGo();
                        }
                    }
                }
            }

            //EnemyMan
            if (ObjectEnemy.Length != 0)
            {
                // FlagTouched is checked only once at the top, so this loop still runs after a
                // goal match in the same call, and an object in both lists would start both scene
                // changes.
                for (int i = 0; i < ObjectEnemy.Length; i++)
                {
                    if (ObjectEnemy[i] != null)
                    {
                        if (collision.gameObject == ObjectEnemy[i])
                        {
                            FlagTouched = true;
                            Debug.Log("touched!");
                            NextSceneB.GetComponent<ManipiletoFadeOut>().NextSceneChengeAndGo();
                        }
                    }
                }
            }
        }
    }
}
