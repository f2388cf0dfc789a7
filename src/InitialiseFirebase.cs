using Firebase.Analytics;
using UnityEngine;
using UnityEngine.SceneManagement;

public class InitialiseFirebase : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Log becomes the Firebase event name unchanged, with no parameters, and is echoed to the
    /// console.
    /// </summary>
    public void LogFireBaseEvent(string Log)
    {
        FirebaseAnalytics.LogEvent(Log);
        Debug.Log(Log);
    }
}
