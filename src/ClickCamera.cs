using UnityEngine;

/// <summary>
/// Counts the fingers finished on the matching screen; nailanimBack raises it.
/// </summary>
public class ClickCamera : MonoBehaviour {

	public static int count;
}
