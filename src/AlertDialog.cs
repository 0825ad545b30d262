using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A dialog with a message and OK and cancel buttons, their texts given as localisation keys.
/// </summary>
public class AlertDialog : Dialog
{
    public event Action OkAction;

    [SerializeField]
    private Text messageText;

    [SerializeField]
    private Text okButtonText;

    [SerializeField]
    private Text cancelButtonText;

    public void SetText(string key)
    {
        messageText.text = Localizator.GetTextValue(key);
    }

    /// <summary>
    /// An empty key hides that button.
    /// </summary>
    public void SetButtonsText(string okKey, string cancelKey)
    {
        SetButtonText(okButtonText, okKey);
        SetButtonText(cancelButtonText, cancelKey);
    }

    /// <summary>
    /// The OK button's handler: hides, then runs the action it took.
    /// </summary>
    public void Ok()
    {
        Action action = OkAction;
        Hide();
        if (action != null)
            action();
    }

    public override void Hide()
    {
        OkAction = null;
        base.Hide();
    }

    private void SetButtonText(Text buttonText, string key)
    {
        buttonText.text = Localizator.GetTextValue(key);
        buttonText.gameObject.SetActive(key != string.Empty);
    }
}
