using System;
using UnityEngine;

/// <summary>
/// An on/off toggle: a tap switches it.
/// </summary>
public class SwitchButton : MonoBehaviour
{
    public event Action<bool> OnSwitchState;

    [SerializeField]
    private GameObject onState;

    [SerializeField]
    private GameObject offState;

    private bool mState;

    /// <summary>
    /// The button's handler.
    /// </summary>
    public void Click()
    {
        SwitchState(!mState);
    }

    public void SwitchState(bool state)
    {
        mState = state;
        onState.SetActive(state);
        offState.SetActive(!state);
        if (OnSwitchState != null)
            OnSwitchState(state);
    }
}
