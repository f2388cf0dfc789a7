/*
 * Holds the fixed target data that GenerateHand's match methods compare the player's nail with,
 * one finger of the chosen hand at a time. Any Hand.Finger field left out keeps its default: -1
 * for no texture or sticker, zero sticker rotation, unit sizes and empty stone arrays, so a finger
 * here only sets what the player must copy.
 */
using UnityEngine;

/// <summary>
/// The target hands of "match the nail", chosen by HandSelector.HandNumber. A finger is finished
/// only through its sticker or its stones, so each finger has one of them; item numbers are those
/// whose art ships under Resources/GamePlay (stickers 1 to 4, textures 1 and 2).
/// </summary>
public static class AllHands {

	/// <summary>
	/// Within a finger the stone position, rotation and size arrays need at least as many entries
	/// as stoneNumber, since matchStone indexes all four by the same i; the first hand's third
	/// finger, for instance, pairs stone 1 with (-0.3, 0.2) and stone 4 with (0.3, 0.6). Texture
	/// scale is compared on x only, within 0.1, so the second hand's first finger accepts 1.1 to
	/// 1.3.
	/// </summary>
	public static Hand[] allHands = {
		new Hand { fingers = new Hand.Finger[] {
			new Hand.Finger { colorNumber = 3, stickerNumber = 2, stickerPosition = new Vector3 (0f, 0.4f, 0f), stickerSize = new Vector3 (1f, 1f, 1f) },
			new Hand.Finger { colorNumber = 7, textureNumber = 1, textureColorNumber = 2, textureScale = new Vector3 (1f, 1f, 1f),
				stickerNumber = 3, stickerPosition = new Vector3 (0f, 0.5f, 0f), stickerSize = new Vector3 (1f, 1f, 1f) },
			new Hand.Finger { colorNumber = 12, stoneNumber = new int[] { 1, 4 },
				stonPosition = new Vector3[] { new Vector3 (-0.3f, 0.2f, 0f), new Vector3 (0.3f, 0.6f, 0f) },
				stoneRotation = new Vector3[] { Vector3.zero, Vector3.zero },
				stoneSize = new Vector3[] { new Vector3 (0.6f, 0.6f, 1f), new Vector3 (0.6f, 0.6f, 1f) } },
			new Hand.Finger { colorNumber = 0, stickerNumber = 4, stickerPosition = new Vector3 (0f, 0.2f, 0f), stickerSize = new Vector3 (0.8f, 0.8f, 1f),
				stoneNumber = new int[] { 2 }, stonPosition = new Vector3[] { new Vector3 (0f, 0.8f, 0f) },
				stoneRotation = new Vector3[] { Vector3.zero }, stoneSize = new Vector3[] { new Vector3 (0.5f, 0.5f, 1f) } },
			new Hand.Finger { colorNumber = 20, stoneNumber = new int[] { 3 }, stonPosition = new Vector3[] { new Vector3 (0f, 0.5f, 0f) },
				stoneRotation = new Vector3[] { Vector3.zero }, stoneSize = new Vector3[] { new Vector3 (0.6f, 0.6f, 1f) } },
		} },
		new Hand { fingers = new Hand.Finger[] {
			new Hand.Finger { colorNumber = 1, textureNumber = 2, textureColorNumber = 0, textureScale = new Vector3 (1.2f, 1.2f, 1.2f),
				stickerNumber = 4, stickerPosition = new Vector3 (0f, 0.4f, 0f), stickerSize = new Vector3 (1f, 1f, 1f) },
			new Hand.Finger { colorNumber = 9, stickerNumber = 1, stickerPosition = new Vector3 (0f, 0.5f, 0f), stickerSize = new Vector3 (0.9f, 0.9f, 1f) },
			new Hand.Finger { colorNumber = 15, stickerNumber = 3, stickerPosition = new Vector3 (0f, 0.5f, 0f), stickerSize = new Vector3 (0.9f, 0.9f, 1f) },
			new Hand.Finger { colorNumber = 22, stoneNumber = new int[] { 3 }, stonPosition = new Vector3[] { new Vector3 (0f, 0.5f, 0f) },
				stoneRotation = new Vector3[] { Vector3.zero }, stoneSize = new Vector3[] { new Vector3 (0.6f, 0.6f, 1f) } },
			new Hand.Finger { colorNumber = 28, textureNumber = 2, textureColorNumber = 5, textureScale = new Vector3 (1f, 1f, 1f),
				stickerNumber = 2, stickerPosition = new Vector3 (0f, 0.4f, 0f), stickerSize = new Vector3 (1f, 1f, 1f) },
		} },
	};
}
