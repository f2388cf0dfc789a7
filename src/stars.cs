using UnityEngine;

/// <summary>
/// Counter raised by its object's animation event; book_next passes it to its animator.
/// </summary>
public class stars : MonoBehaviour {

	static public int count;
	void plus()
	{
		count++;
	}
}
