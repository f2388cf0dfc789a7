/*
 * Logs the active scene's name as a Firebase event when the component starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LogEvent : InitialiseFirebase
{
    // Use this for initialization
    void Start()
    {
        LogFireBaseEvent(SceneManager.GetActiveScene().name);
    }

}
