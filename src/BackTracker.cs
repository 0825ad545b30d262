/*
 * Turns an Escape key release into a back action: it raises the static OnBackClick event, then
 * sends an OnBackClick message to this GameObject's components.
 */
using UnityEngine;

using UnityEngine.Events;

public class BackTracker: MonoBehaviour
{
    
    public static event UnityAction OnBackClick;

    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (OnBackClick != null)
            {
                OnBackClick();
            }
            SendMessage("OnBackClick");

        }
    }

}
