/*
 * Text that takes the localized value for key on Start; with an empty key, it keeps its existing
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizedText : Text {

	public string key;

	// Use this for initialization
	void Start()
	{
		if(!key.Equals(string.Empty))
			this.text = Localizator.GetTextValue(key);
	}
}
