using UnityEngine;

/// <summary>
/// Counter raised by its object's animation event; book passes it to its animator.
/// </summary>
public class tower_next : MonoBehaviour {

	static public int count;
	void plus()
	{
		count++;
	}
}
