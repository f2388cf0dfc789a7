using UnityEngine;
using UnityEngine.SceneManagement;

public class LogEvent : InitialiseFirebase
{
    // Use this for initialization
    void Start()
    {
        InitialiseFirebase fb = new InitialiseFirebase();
        // Start runs once, so each scene holding this logs its own name once.
        fb.LogFireBaseEvent(SceneManager.GetActiveScene().name);
    }

}
