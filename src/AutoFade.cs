using UnityEngine;
using System.Collections;

/// <summary>
/// Fades the screen to a colour, loads a level and fades back. The fade object lives across the
/// load and goes once the fade-in ends; a call while a fade runs is ignored.
/// </summary>
public class AutoFade : MonoBehaviour {

	static AutoFade m_Instance;
	public Color m_Color;

	public static bool Fading {
		get { return m_Instance != null; }
	}

	public static void LoadLevel(int aLevelIndex, float aFadeOutTime, float aFadeInTime, Color aColor){
		if (Fading) {
			return;
		}
		GameObject fade = new GameObject ("AutoFade");
		DontDestroyOnLoad (fade);
		m_Instance = fade.AddComponent<AutoFade> ();
		m_Instance.StartCoroutine (m_Instance.Fade (aFadeOutTime, aFadeInTime, aColor, aLevelIndex));
	}

	IEnumerator Fade(float aFadeOutTime, float aFadeInTime, Color aColor, int aLevelIndex){
		m_Color = new Color (aColor.r, aColor.g, aColor.b, 0);
		float t = 0.0f;
		while (t < 1.0f) {
			yield return null;
			t = aFadeOutTime > 0 ? Mathf.Clamp (t + Time.deltaTime / aFadeOutTime, 0, 1) : 1.0f;
			m_Color.a = t;
		}
		Application.LoadLevel (aLevelIndex);
		while (t > 0.0f) {
			yield return null;
			t = aFadeInTime > 0 ? Mathf.Clamp (t - Time.deltaTime / aFadeInTime, 0, 1) : 0.0f;
			m_Color.a = t;
		}
		Destroy (gameObject);
	}

	// Draws m_Color over the whole screen every frame while the fade object lives.
	void OnGUI(){
		GUI.color = m_Color;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
