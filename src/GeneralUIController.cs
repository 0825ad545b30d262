/*
 * Holds the tutorial's lure-info and tutorial-ended dialogs and shows either on request, wired to
 * TutorialManager's CheckState.
 */
using UnityEngine;

public class GeneralUIController : MonoBehaviour
{
    private static GeneralUIController _instance;

    [SerializeField]
    private Dialog tutorialLureInfoWindow;

    [SerializeField]
    private Dialog tutorialEndedWindow;

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else if (_instance != this)
        {
            Destroy(gameObject);
        }
    }

    public static GeneralUIController GetInstance()
    {
        return _instance;
    }

    public void ShowTutorialLureInfo()
    {
        ShowTutorialWindow(tutorialLureInfoWindow);
    }

    public void ShowTutorialEndedWindow()
    {
        ShowTutorialWindow(tutorialEndedWindow);
    }

    // Closing the window lets the tutorial go on.
    private void ShowTutorialWindow(Dialog window)
    {
        // Added at each showing because Dialog.Hide clears its OnHide handlers after running them
        // once.
        window.OnHide += TutorialManager.GetInstance().CheckState;
        window.Show();
    }
}
