/*
 * Keeps task-completion flags in shared static arrays and unlocks a level once every flag in a
 * group is set. OnEnable hides the next-level object and clears all flags. Update then checks the
 * groups each frame in a fixed order. The first group that is fully complete shows the next-level
 * object and passes its level number to LevelUnlock.setLevelStatus.
 */
using UnityEngine;

public class AllTask : MonoBehaviour
{
    /// <summary>
    /// Each array's length is that group's task count, and Update checks exactly that many indices.
    /// </summary>
    public static bool[] mamaCareTask = new bool[4];
    public static bool[] checkUpTask = new bool[6];

    public static bool[] babyBathing = new bool[4];

    public static bool[] babySleepingTask = new bool[4];

    public static bool[] babybornTasks = new bool[5];

    public GameObject nextLevel;

    void OnEnable()
    {
        nextLevel.SetActive(false);
        for (int i = 0; i < mamaCareTask.Length; i++)
        {
            mamaCareTask[i] = false;
        }

        for (int i = 0; i < checkUpTask.Length; i++)
        {
            checkUpTask[i] = false;
        }

        for (int i = 0; i < babyBathing.Length; i++)
        {
            babyBathing[i] = false;
        }

        for (int i = 0; i < babySleepingTask.Length; i++)
        {
            babySleepingTask[i] = false;
        }

        for (int i = 0; i < babybornTasks.Length; i++)
        {
            babybornTasks[i] = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Only the first complete group in this chain acts in a frame, and it repeats its call
        // every frame while its flags stay true.
        if(mamaCareTask[0] && mamaCareTask[1] && mamaCareTask[2] && mamaCareTask[3])
        {
            nextLevel.SetActive(true);            
            LevelUnlock.setLevelStatus(2);
        }
        else if(checkUpTask[0] && checkUpTask[1] && checkUpTask[2] && checkUpTask[3] && checkUpTask[4] && checkUpTask[5])
        {
            nextLevel.SetActive(true);
            LevelUnlock.setLevelStatus(3);
        }
        else if(babyBathing[0] && babyBathing[1] && babyBathing[2] && babyBathing[3])
        {
            nextLevel.SetActive(true);
            LevelUnlock.setLevelStatus(7);
        }
        else if (babySleepingTask[0] && babySleepingTask[1] && babySleepingTask[2] && babySleepingTask[3])
        {
            nextLevel.SetActive(true);
            LevelUnlock.setLevelStatus(8);
        }
        else if(babybornTasks[0] && babybornTasks[1] && babybornTasks[2] && babybornTasks[3] && babybornTasks[4])
        {
            // Unlike the other groups, this one records its level without showing the next-level
            // object.
            LevelUnlock.setLevelStatus(6);
        }

    }

}
