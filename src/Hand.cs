using UnityEngine;

/// <summary>
/// A target design of "match the nail": five fingers, each with the polish, texture, sticker and
/// stones that the player has to copy.
/// </summary>
[System.Serializable]
public class Hand {

	public Finger[] fingers;

	[System.Serializable]
	public class Finger {
		// Polish colour number: selectNailPolish gives index + 1, with index 29 as 0.
		public int colorNumber;
		// -1 means no texture.
		public int textureNumber = -1;
		public int textureColorNumber = -1;
		public Vector3 textureScale = Vector3.one;
		// -1 means no sticker.
		public int stickerNumber = -1;
		public Vector3 stickerPosition;
		public Vector3 stickerRotation;
		public Vector3 stickerSize = Vector3.one;
		// An empty array means no stones.
		public int[] stoneNumber = new int[0];
		public Vector3[] stonPosition = new Vector3[0];
		public Vector3[] stoneRotation = new Vector3[0];
		public Vector3[] stoneSize = new Vector3[0];

		public void ShowFingerData(){
			Debug.Log ("colour " + colorNumber + ", texture " + textureNumber + " colour " + textureColorNumber + " scale " + textureScale
				+ ", sticker " + stickerNumber + " at " + stickerPosition + " rotation " + stickerRotation.z + " size " + stickerSize
				+ ", stones " + string.Join (" ", stoneNumber));
		}
	}
}
