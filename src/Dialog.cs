using System;
using UnityEngine;

/// <summary>
/// A window over the tint. Callers add their handlers anew at each showing, so the handlers are
/// dropped once the dialog has hidden.
/// </summary>
public class Dialog : MonoBehaviour
{
    public event Action OnHide;

    public void Show()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// The close button's handler.
    /// </summary>
    public virtual void Hide()
    {
        gameObject.SetActive(false);
        Action handlers = OnHide;
        OnHide = null;
        if (handlers != null)
            handlers();
    }
}
