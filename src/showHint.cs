/*
 * After timeDelay seconds without a touch, moves to the position of the first unfinished task of
 * the linked unlockScene that is not in SkipIndex, and shows the hand. Any touch hides it and
 * restarts the wait. Other scripts can pause hints through the static flags or mark the scene
 * complete.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class showHint : MonoBehaviour {

    public GameObject Hand;
    public static bool isHintShow;
    /// <summary>
    /// Indexed like unlockScene.IsWorkDone, so it needs at least as many entries as that array.
    /// </summary>
    public Vector2[] position;
    public GameObject unlcScene;
    public static bool Iscomplete;
    unlockScene _unlockScene;
    public static float count;
    public float timeDelay = 5.0f;
    public static bool _showHint = true;
    public List<int> SkipIndex = new List<int>();
	void Start () {
        count = 0;
            _unlockScene = unlcScene.GetComponent<unlockScene>();
        _showHint = true;
        Iscomplete = false;
    }

	void Update () {

        if (_showHint && !Iscomplete)
        {
            count = count + Time.deltaTime;
            if (count >= timeDelay)
            {
                for (int i = 0; i < _unlockScene.IsWorkDone.Length; i++)
                {
                    if (!_unlockScene.IsWorkDone[i] && !SkipIndex.Contains(i))
                    {
                        transform.position = position[i];
                        Hand.SetActive(true);
                        isHintShow = true;
                        break;
                    }

                }
                // Reset even when every task is done or skipped, so the scan repeats every
                // timeDelay seconds.
                count = 0;
            }
        }
        else
        {
            count = 0;
        }
		if(Utility.isTouched()){
			Hand.SetActive (false);
			isHintShow = false;
			count = 0;
		}
	}

}
