using UnityEngine;

public class multiRez : MonoBehaviour
{
		void Awake()
		{
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
	
		// Use this for initialization
		#if (UNITY_ANDROID)
		void Start ()
		{
				Camera.main.aspect = 9 / 16f;	
		}
	
	
		#endif
		#if (UNITY_IPHONE)
	
		void Start ()
		{		
		
		
		}
	
		#endif
		// Update is called once per frame
		void Update ()
		{
		
		}
}
