// The Map scene's catch game and tutorial, as the scene file would hold them. The game's balls,
// floor, wall, detector and camera stand far below the map, out of the player's reach.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static AnimatedCat BuildGame(GameObject canvas)
    {
        GameObject game = Make("Game", null);
        game.transform.position = new Vector3(0, -500, 0);
        Make("ThrowController", game, typeof(ThrowController));
        Make("GameController", game, typeof(Game.GameController));
        BallsPull pull = Make("BallsPull", game, typeof(BallsPull)).GetComponent<BallsPull>();
        pull.distance = 2f;
        Set(pull, "pull", new[] { Ball(pull, "wool_ball", BallType.WOOL), Ball(pull, "silver_ball", BallType.SILVER), Ball(pull, "gold_ball", BallType.GOLD) });
        Box(game, "floor", _define.floorTag, Vector3.zero, new Vector3(20, 1, 40));
        Box(game, "wall", _define.wallTag, new Vector3(0, 5, 15), new Vector3(20, 10, 1)).isTrigger = true;
        Make("detector", game, typeof(BallDetector)).transform.localPosition = new Vector3(0, 1, 10);
        VRController vr = Make("VRController", game, typeof(VRController)).GetComponent<VRController>();
        vr.sensitivity = 10f;
        vr.deadZone = new Vector2(0.1f, 0.1f);
        Set(vr, "VRObjectsTrans", new[] { Make("game_camera", game, typeof(Camera)).transform });

        AnimatedCat cat = Make("game_cat", canvas, typeof(RectTransform), typeof(Image), typeof(Animator), typeof(AnimatedCat)).GetComponent<AnimatedCat>();
        Text speech = Label(cat.gameObject, "cat_speech", "");
        speech.gameObject.SetActive(false);
        Set(cat, "verbalText", speech);
        Make("circle", canvas, typeof(RectTransform), typeof(Image), typeof(Animator), typeof(AnimatedCircle)).GetComponent<Image>().enabled = false;
        ButtonTo(canvas, "prev_ball", pull.SelectPrev);
        ButtonTo(canvas, "next_ball", pull.SelectNext);
        return cat;
    }

    // A ball of the pull, resting above the floor.
    static AnimatedBall Ball(BallsPull pull, string name, BallType type)
    {
        AnimatedBall ball = Make(name, pull.gameObject, typeof(Rigidbody), typeof(AnimatedBall)).GetComponent<AnimatedBall>();
        ball.balltype = type;
        ball.transform.localPosition = new Vector3(0, 1, 0);
        return ball;
    }

    static BoxCollider Box(GameObject parent, string name, string tag, Vector3 position, Vector3 size)
    {
        BoxCollider box = Make(name, parent, typeof(BoxCollider)).GetComponent<BoxCollider>();
        box.tag = tag;
        box.transform.localPosition = position;
        box.size = size;
        return box;
    }

    static void BuildTutorial(AnimatedPlayer player, GameObject mapCanvas, GameObject gameCanvas, AnimatedCat gameCat, Button playerMenu, Button lure)
    {
        ClickController clicks = Make("ClickController", null, typeof(ClickController)).GetComponent<ClickController>();
        Set(Make("ObjectCatchController", null, typeof(ObjectCatchController)).GetComponent<ObjectCatchController>(), "cat", gameCat);
        GeneralUIController ui = Make("GeneralUIController", null, typeof(GeneralUIController)).GetComponent<GeneralUIController>();
        Dialog lureInfo = Window(mapCanvas, "lure_window");
        Localized(lureInfo.gameObject, "lure_window_text", "lure_window");
        Dialog ended = Window(mapCanvas, "fin_tutorial");
        Localized(ended.gameObject, "fin_tutorial_text", "fin_tutorial");
        Set(ui, "tutorialLureInfoWindow", lureInfo);
        Set(ui, "tutorialEndedWindow", ended);

        TutorialManager tutorial = Make("TutorialManager", null, typeof(TutorialManager)).GetComponent<TutorialManager>();
        tutorial.player = player;
        tutorial.mapHand = Hand(mapCanvas, "map_hand");
        tutorial.gameHand = Hand(gameCanvas, "game_hand");
        tutorial.gameDirArrow = Hand(gameCanvas, "game_arrow").gameObject;
        tutorial.playerMenuButton = playerMenu.gameObject;
        tutorial.backFromGameButton = ButtonTo(gameCanvas, "back_from_game", null).gameObject;
        tutorial.mapCamera = Make("map_camera", null, typeof(Camera)).GetComponent<Camera>();
        tutorial.clickController = clicks;
        tutorial.finalTutorialDialog = ended;
        tutorial.createLureButton = lure.gameObject;
        tutorial.minScaleItem = 0.8f;
        tutorial.maxScaleItem = 1.2f;
    }

    // A hidden pointer of the tutorial.
    static RectTransform Hand(GameObject parent, string name)
    {
        Image hand = Picture(parent, name);
        hand.gameObject.SetActive(false);
        return hand.GetComponent<RectTransform>();
    }
}
