/*
 * Tracks which of the scene's tasks are done. Once UpdateStatus has marked all of them, it waits
 * delay seconds, sets showHint.Iscomplete and clears every flag for another round. Enabling the
 * object also resets the flags and the timer.
 */
using UnityEngine;
using System.Collections.Generic;

public class unlockScene : MonoBehaviour {

    bool isSceneComplete = false;
    public int sceneNumber;
    public bool[] IsWorkDone;
    List<GameObject> LevelCompleteTick;
    public float count;
    public float delay = 1.0f;
    void Start()
    {
        count = 0;
    }

    void Update()
    {
        
            if (isSceneComplete)
            {
                count = count + Time.deltaTime;
                if (count >= delay)
                {
                    showHint.Iscomplete = true;
                    for (int i = 0; i < IsWorkDone.Length; i++)
                        IsWorkDone[i] = false;
                    isSceneComplete = false;
                    count = 0;
                }
            }
        
    }


    void OnEnable()
    {
        for (int i = 0; i < IsWorkDone.Length; i++)
            IsWorkDone[i] = false;
        isSceneComplete = false;
        count = 0;
    }




    /// <summary>
    /// Marks one task done and rechecks every flag; indexNumber must lie within IsWorkDone.
    /// Repeating an index changes nothing.
    /// </summary>
    public void UpdateStatus(int indexNumber)
    {
        bool isComplete = true;
        IsWorkDone[indexNumber] = true;
        for (int i = 0; i < IsWorkDone.Length; i++)
        {
            if (!IsWorkDone[i])
            {
                isComplete = false;
            }
        }
        isSceneComplete = isComplete;
    }
}
