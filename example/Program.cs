// The host's part, which Unity plays in the game: build the matching game's scene from the real
// classes (objects and serialized fields only), then move the pointer and press and release the
// button frame by frame. Every number printed is computed by the scripts in src/.
using System;
using Dalnoren;
using Dalnoren.Game;
using Dalnoren.Narration;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

TMP_Text scoreText = null, screenText = null;
ImagePop tryAgainPop = null;
ScorePresenter presenter = null;

GameObject Make(string name, GameObject parent = null, params Type[] components)
{
    var go = new GameObject(name, components);
    if (parent != null) go.transform.parent = parent.transform;
    return go;
}

GameObject Thing(string name, float x, float y)
{
    var go = Make(name, null, typeof(BoxCollider2D));
    go.transform.position = new Vector3(x, y, 0);
    return go;
}

Host.Scene("Game 1", () =>
{
    var camera = Make("Main Camera").AddComponent<Camera>();
    camera.gameObject.tag = "MainCamera";
    camera.transform.position = new Vector3(0, 0, -10);
    Make("EventSystem").AddComponent<EventSystem>();
    var canvas = Make("Canvas", null, typeof(RectTransform));
    canvas.AddComponent<Canvas>().worldCamera = camera;

    var narrator = Make("Narrator");
    var caption = Make("Caption", canvas, typeof(RectTransform));
    var player = narrator.AddComponent<MessagePlayer>();
    Host.Set(player, "imageUI", caption.AddComponent<Image>());
    Host.Set(player, "textUI", Make("Caption Text", caption).AddComponent<TextMeshProUGUI>());

    var control = Make("GameControl").AddComponent<GameControl>();
    var effects = control.GetComponent<Effects>();
    effects.successPop = Make("Success Pop").AddComponent<ImagePop>();
    effects.tryAgainPop = tryAgainPop = Make("Try Again Pop").AddComponent<ImagePop>();
    effects.successPop.gameObject.SetActive(false);
    tryAgainPop.gameObject.SetActive(false);

    var tooltip = Make("Tooltip", canvas);
    tooltip.AddComponent<TextMeshProUGUI>();
    var input = Make("Input").AddComponent<InputController>();
    input.cam = camera;
    input.defaultTooltip = tooltip.AddComponent<TooltipText>();

    scoreText = Make("Score Text", canvas).AddComponent<TextMeshProUGUI>();
    var scorePop = Make("Score Pop", canvas);
    scorePop.AddComponent<TextMeshProUGUI>();
    var counter = Make("Score").AddComponent<ScoreCounter>();
    Host.Set(counter, "textElement", scoreText);
    Host.Set(counter, "scorePopIndicator", scorePop.AddComponent<ScorePop>());
    Host.Set(counter, "maxScore", 6);

    var screen = Make("Score Screen", canvas);
    presenter = screen.AddComponent<ScorePresenter>();
    screenText = Make("Score Screen Text", screen).AddComponent<TextMeshProUGUI>();
    foreach (var (field, type) in new[] { ("continueButton", typeof(ContinueButton)), ("repeatButton", typeof(RepeatButton)) })
    {
        var button = Make(field, screen, typeof(Image), typeof(Button));
        Host.Set(presenter, field, button.AddComponent(type));
    }
    Host.Set(presenter, "scoreText", screenText);
    effects.showScore = presenter;
    screen.SetActive(false);

    var condition = Make("Condition");
    var playMessage = condition.AddComponent<PlayMessageCondition>();
    var showScore = condition.AddComponent<ShowScoreTrigger>();
    showScore.goToSceneAfter = "Game 2";
    showScore.restartSceneAfter = "Game 1";

    foreach (var (name, id, x) in new[] { ("Jug", 0, -3f), ("Cup", 1, 3f) })
    {
        var item = Thing(name, x, -3).AddComponent<Game1DraggableWithId>();
        item.matchId = id;
        Host.Set(item, "updateCondition", playMessage);
        Thing(name + " Place", x, 3).AddComponent<DragReceiverWithId>().matchId = id;
    }
});

// One world unit is 108 pixels on the 1920 x 1080 screen, with the origin at its centre.
void Drag(string what, float fromX, float fromY, float toX, float toY)
{
    Console.WriteLine($"Dragging the {what} from ({fromX}, {fromY}) to ({toX}, {toY})");
    Input.mousePosition = new Vector3(960 + 108 * fromX, 540 + 108 * fromY);
    Input.SetMouseButton(0, true);
    Host.Frame();
    Input.mousePosition = new Vector3(960 + 108 * toX, 540 + 108 * toY);
    Host.Frame();
    Input.SetMouseButton(0, false);
    Host.Frame();
}

SceneManager.LoadScene("Game 1");
Host.Frame();
Console.WriteLine($"Scene \"{SceneManager.GetActiveScene().name}\" loaded; score {scoreText.text}");

Drag("jug", -3, -3, 3, 3);
Console.WriteLine(tryAgainPop.gameObject.activeSelf ? "  wrong place: try again" : "  (no try-again)");
Drag("jug", -3, -3, -3, 3);
Console.WriteLine($"  match: score {scoreText.text}");
Drag("cup", 3, -3, 3, 3);
Console.WriteLine($"  match: score {scoreText.text}");

for (int frame = 0; frame < 600 && !presenter.gameObject.activeSelf; frame++) Host.Frame();
Host.Frame();
Console.WriteLine($"Score screen: {screenText.text}");
