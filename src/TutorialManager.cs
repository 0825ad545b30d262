/*
 * Runs the tutorial as a step machine over StepState. Run, CheckState and several step handlers
 * move currStep forward and raise OnStepChanged, which Awake wires to HandleStepChange, so each
 * move runs the matching show or hide method. Nothing advances unless StaticData.tutorial is true.
 * Clicks on the spawned cat and object catches in the game call CheckState, and the lure's expiry
 * jumps straight to the final step. EndTutorial clears the flag, saves and raises OnEnded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
    private enum StepState
    {
        INIT,
        SHOW_CAT,
        HIDE_CAT,
        SHOW_GAME_ARROW,
        HIDE_GAME_ARROW,
        SHOW_LURE_INFO,
        SHOW_LURE,
        CLICK_LURE,
        HIDE_LURE,
        SHOW_FINAL_INFO,
        END
    }

    private static TutorialManager _instance;

    /// <summary>
    /// World-space distance added to both the player's x and z, so the cat spawns diagonally beside
    /// the player.
    /// </summary>
    private float mOffset = 30;

    [Header("Tutorial components")]
    public AnimatedPlayer player;
    public RectTransform mapHand;
    public RectTransform gameHand;
    public GameObject gameDirArrow;
    public GameObject playerMenuButton;
    public GameObject backFromGameButton;
    public Camera mapCamera;
    public ClickController clickController;
    public Dialog finalTutorialDialog;

    public GameObject createLureButton;

    public float minScaleItem;
    public float maxScaleItem;

    public Action OnMapPartEnded;
    public Action OnEnded;

    private SpawnedItem tutorialCat;
    private StepState currStep;

    private Action OnStepChanged;

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            OnStepChanged += HandleStepChange;
        }
        else if (_instance != this)
        {
            Destroy(gameObject);
        }
    }

    public static TutorialManager GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Always restarts at INIT; no saved progress is read.
    /// </summary>
    public void LoadState()
    {
        currStep = StepState.INIT;
    }

    public void SaveState()
    {

    }

    /// <summary>
    /// Advances only from INIT to SHOW_CAT, or from HIDE_GAME_ARROW to SHOW_LURE_INFO. In any other
    /// step it re-raises OnStepChanged, which repeats that step's action.
    /// </summary>
    public void Run()
    {
        if (currStep == StepState.INIT)
        {
            currStep = StepState.SHOW_CAT;
        }else if(currStep == StepState.HIDE_GAME_ARROW)
        {
            currStep = StepState.SHOW_LURE_INFO;
        }
        OnStepChanged();
    }

    /// <summary>
    /// Advances only from the five waiting steps listed here. In other steps, such as HIDE_CAT or
    /// CLICK_LURE, a call does nothing, so extra clicks or catches are ignored.
    /// </summary>
    public void CheckState()
    {
        if (StaticData.tutorial)
        {

            if (currStep == StepState.SHOW_CAT)
            {
                currStep = StepState.HIDE_CAT;
                OnStepChanged();
            }
            else if (currStep == StepState.SHOW_GAME_ARROW)
            {
                currStep = StepState.HIDE_GAME_ARROW;
                OnStepChanged();
            }
            else if (currStep == StepState.SHOW_LURE_INFO)
            {
                currStep = StepState.SHOW_LURE;
                OnStepChanged();
            }
            else if (currStep == StepState.SHOW_LURE)
            {
                currStep = StepState.CLICK_LURE;
                OnStepChanged();
            }
            else if (currStep == StepState.SHOW_FINAL_INFO)
            {
                currStep = StepState.END;
                OnStepChanged();
            }
        }
    }

     /// <summary>
     /// Some handlers set currStep and raise OnStepChanged themselves, so one change can chain. For
     /// example, HIDE_CAT runs HideMapPart, which moves to SHOW_GAME_ARROW and re-enters here to
     /// run ShowGamePart.
     /// </summary>
     private  void HandleStepChange()
    {
        if (StaticData.tutorial)
        {
            switch (currStep)
            {
                case StepState.INIT:
                    break;
                case StepState.SHOW_CAT: ShowMapPart(); break;
                case StepState.HIDE_CAT: HideMapPart(); break;
                case StepState.SHOW_GAME_ARROW: ShowGamePart(); break;
                case StepState.HIDE_GAME_ARROW: HideGamePart(); break;
                case StepState.SHOW_LURE_INFO:
                    GeneralUIController.GetInstance().ShowTutorialLureInfo();
                    break;
                case StepState.SHOW_LURE: ShowLure(); break;
                case StepState.CLICK_LURE: ClickLure(); break;
                case StepState.HIDE_LURE: HideLure(); break;
                case StepState.SHOW_FINAL_INFO: ShowFinalPart(); break;
                case StepState.END: EndTutorial(); break;
            }
        }
    }

    public void ShowMapPart()
    {
        if (StaticData.tutorial)
        {
            if (currStep == StepState.SHOW_CAT)
            {
                // The player's x and z serve as a 2D map position: a player at x 100, z 200 with
                // mOffset 30 gets the cat at (130, 230).
                Vector2 pos = new Vector2(player.GetTransform().position.x + mOffset, player.GetTransform().position.z + mOffset);
                // The null check stops repeated SHOW_CAT handling from spawning a second cat or
                // subscribing CheckState twice.
                if (tutorialCat == null)
                {
                    tutorialCat = ObjectGenerator.GetInstance().GenerateBeginCat(pos);
                    clickController.OnItemClicked += CheckState;
                    StartCoroutine(BlinkItem(tutorialCat.transform));
                    playerMenuButton.SetActive(false);
                }
            }
            if (currStep == StepState.SHOW_LURE)
            {
                createLureButton.SetActive(true);
                StartCoroutine(BlinkRectItem(createLureButton.transform, 0.9f, 1.1f));
            }

        }
    }

    private void HideMapPart()
    {
        // Destroying the cat also ends BlinkItem, whose loop exits once the destroyed transform
        // compares equal to null.
        if (tutorialCat != null && StaticData.tutorial)
        {
            StopCoroutine("BlinkItem");
            clickController.OnItemClicked -= CheckState;
            Destroy(tutorialCat.gameObject);
            currStep = StepState.SHOW_GAME_ARROW;
            OnStepChanged();
        }
    }
    private void ClickLure()
    {
        if (StaticData.tutorial)
        {
            // The IsLureActive guard stops a repeated CLICK_LURE from creating a second lure or
            // adding another expiry handler. StopAllCoroutines ends the button pulse, and the
            // scale reset removes its leftover size.
            if (!Decoy.GetInstance().IsLureActive())
            {
                StopAllCoroutines();
                createLureButton.transform.localScale = Vector3.one;
                Decoy.GetInstance().CreateLure(30);
                // When this lure expires, the tutorial jumps straight to SHOW_FINAL_INFO, without
                // going through CheckState.
                Decoy.GetInstance().OnLureExpired += () =>
                {
                    currStep = StepState.SHOW_FINAL_INFO;
                    OnStepChanged();
                };
            }

        }

    }
    private void ShowLure()
    {
        if (StaticData.tutorial)
        {
            // Sets the lure stock to exactly one, encoded like every other counter, so the player
            // has a lure for the next step; the map view is refreshed to show it.
            StaticData.playerData.lureCount = Base64Xor.Encode("1");
           
            Map.MapViewController.GetInstance().UpdatePlayerInfo();
            createLureButton.SetActive(true);
            StartCoroutine(BlinkRectItem(createLureButton.transform, 0.9f, 1.1f));
        }
    }

    private void HideLure()
    {
        currStep = StepState.SHOW_FINAL_INFO;
        OnStepChanged();
    }

    public void ShowGamePart()
    {
        if (StaticData.tutorial)
        {
            gameHand.gameObject.SetActive(true);
            StartCoroutine(MoveItem(gameHand));
            gameDirArrow.SetActive(true);
            backFromGameButton.SetActive(false);
            // Each catch calls CheckState, which moves SHOW_GAME_ARROW to HIDE_GAME_ARROW;
            // HideGamePart unsubscribes it again.
            ObjectCatchController.GetInstance().OnObjectCatched += CheckState;
        }
    }

    private void HideGamePart()
    {
        if (StaticData.tutorial)
        {
            StopAllCoroutines();
            ObjectCatchController.GetInstance().OnObjectCatched -= CheckState;
            gameHand.gameObject.SetActive(false);
            gameDirArrow.SetActive(false);

        }
    }

    public void ShowFinalPart()
    {
        if (StaticData.tutorial)
        {
            GeneralUIController.GetInstance().ShowTutorialEndedWindow();
        }
    }

    /// <summary>
    /// Unlike the other handlers, this one does not check StaticData.tutorial, because it is the
    /// step that clears the flag; saving it keeps every tutorial step inactive afterwards.
    /// </summary>
    private void EndTutorial()
    {
        playerMenuButton.SetActive(true);
        backFromGameButton.SetActive(true);
        StaticData.tutorial = false;
        StaticData.SaveData();
        if(OnEnded != null)
        {
            OnEnded();
        }
    }

    /// <summary>
    /// Moves the rect back and forth between pos+20 and pos+50 on both axes, 2 units per fixed
    /// update, which is 15 steps each way. isMovingForward starts false because the first check,
    /// made at beginPos, flips it to true.
    /// </summary>
    IEnumerator Blink(Vector2 pos, RectTransform trans)
    {
        Vector2 beginPos = pos + new Vector2(20f, 20f);
        Vector2 endPos = pos + new Vector2(50f, 50f);
        Vector2 offset = new Vector2(2f, 2f);
        trans.anchoredPosition = beginPos;
        bool isMovingForward = false;
        while (true)
        {
            if (trans.anchoredPosition.x >= endPos.x || trans.anchoredPosition.x <= beginPos.x)
            {
                isMovingForward = !isMovingForward;
            }
            if (isMovingForward)
            {
                trans.anchoredPosition += offset;
            }
            else
            {
                trans.anchoredPosition -= offset;
            }
            yield return new WaitForFixedUpdate();
        }
    }


    /// <summary>
    /// Same back-and-forth pattern on y between -300 and 0 at 2 units per fixed update, so one
    /// sweep takes 150 steps; it runs until StopAllCoroutines in HideGamePart.
    /// </summary>
    IEnumerator MoveItem(RectTransform trans)
    {
        Vector2 beginPos = new Vector2(0f, -300f);
        Vector2 endPos = new Vector2(0f, 0f);
        Vector2 offset = new Vector2(0f, 2f);
        trans.anchoredPosition = beginPos;
        bool isMovingForward = false;
        while (true)
        {
            if (trans.anchoredPosition.y >= endPos.y || trans.anchoredPosition.y <= beginPos.y)
            {
                isMovingForward = !isMovingForward;
            }
            if (isMovingForward)
            {
                trans.anchoredPosition += offset;
            }
            else
            {
                trans.anchoredPosition -= offset;
            }
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Pulses x and z scale by 0.1 per fixed update and reverses whenever x reaches the inspector
    /// bounds maxScaleItem or minScaleItem.
    /// </summary>
    IEnumerator BlinkItem(Transform item)
    {
        Vector3 _step = new Vector3(0.1f, 0f, 0.1f);
        bool _isGrowing = true;
        while (true)
        {
            if (item != null)
            {
                if (item.localScale.x >= maxScaleItem || item.localScale.x <= minScaleItem)
                {
                    _isGrowing = !_isGrowing;
                }
                if (_isGrowing)
                {
                    item.localScale += _step;
                }
                else
                {
                    item.localScale -= _step;
                }
                yield return new WaitForFixedUpdate();
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// UI variant that steps x and y scale by 0.01. From scale 1 with bounds 0.9 and 1.1, it grows
    /// for about 10 steps, then shrinks for about 20 to the lower bound.
    /// </summary>
    IEnumerator BlinkRectItem(Transform item, float minScale, float maxScale)
    {
        Vector3 _step = new Vector3(0.01f, 0.01f, 0f);
        bool _isGrowing = true;
        while (true)
        {
            if (item != null)
            {
                if (item.localScale.x >= maxScale || item.localScale.x <= minScale)
                {
                    _isGrowing = !_isGrowing;
                }
                if (_isGrowing)
                {
                    item.localScale += _step;
                }
                else
                {
                    item.localScale -= _step;
                }
                yield return new WaitForFixedUpdate();
            }
            else
            {
                break;
            }
        }
    }

}
