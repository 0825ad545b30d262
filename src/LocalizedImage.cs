/*
 * Image that replaces its sprite on Start with the localized sprite for spriteKey.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizedImage : Image {

	[SerializeField]
	private string spriteKey;

	// Use this for initialization
	void Start()
	{
		sprite = Localizator.GetSpriteValue(spriteKey);
	}
}
