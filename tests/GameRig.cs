/*
 * Assembles the shared objects of a game scene from the game's own classes and returns references
 * to them, so tests can drive input and read captions, score text, pops and the score screen.
 * Build runs inside a scene's build callback. It wires fields by name through Host.Set and leaves
 * the pops and the score screen inactive.
 */
using Dalnoren.Game;
using Dalnoren.Narration;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalnoren.Tests
{
    /// <summary>
    /// The parts every game scene holds, built from the real classes as the scenes hold them: the
    /// main camera, an event system, GameControl with its Effects and pops, a narrator, the input
    /// controller with its tooltip, the score counter with its pop, and the hidden score screen.
    /// </summary>
    public class GameRig
    {
        public Camera Camera;
        public GameObject Canvas;
        public Effects Effects;
        public MessagePlayer Narrator;
        public TMP_Text Caption;
        public InputController Input;
        public TooltipText Tooltip;
        public ScoreCounter Score;
        public TMP_Text ScoreText;
        public ScorePresenter Presenter;
        public TMP_Text PresenterText;
        public ContinueButton Continue;
        public RepeatButton Repeat;

        /// <summary>Call inside a scene's build.</summary>
        public static GameRig Build(int maxScore = 6)
        {
            // The canvas below is given this same camera through its m_WorldCamera field.
            var rig = new GameRig { Camera = MainCamera() };
            new GameObject("EventSystem").AddComponent<EventSystem>();
            rig.Canvas = new GameObject("Canvas", typeof(RectTransform));
            Set(rig.Canvas.AddComponent<Canvas>(), "m_WorldCamera", rig.Camera);

            var narrator = new GameObject("Narrator");
            var panel = Child("Caption Panel", rig.Canvas);
            panel.AddComponent<Image>();
            rig.Caption = Child("Caption", panel).AddComponent<TextMeshProUGUI>();
            // The narrator writes captions into Caption under the panel and uses the panel's Image
            // as imageUI. Tests check that image's GameObject to see whether the caption panel is
            // showing.
            rig.Narrator = narrator.AddComponent<MessagePlayer>();
            Set(rig.Narrator, "audioPlayer", narrator.AddComponent<AudioSource>());
            Set(rig.Narrator, "imageUI", panel.GetComponent<Image>());
            Set(rig.Narrator, "textUI", rig.Caption);

            var control = new GameObject("GameControl");
            control.AddComponent<GameControl>();
            // Effects is read with GetComponent right after GameControl is added, so the rig
            // relies on GameControl bringing an Effects onto the same object.
            rig.Effects = control.GetComponent<Effects>();
            rig.Effects.music = control.AddComponent<AudioSource>();
            rig.Effects.successEnglish = Clip("success en");
            rig.Effects.successGreek = Clip("success el");
            rig.Effects.tryAgainEnglish = Clip("try again en");
            rig.Effects.tryAgainGreek = Clip("try again el");
            rig.Effects.successPop = Pop("Success Pop");
            rig.Effects.tryAgainPop = Pop("Try Again Pop");
            var messagePop = Child("Message Pop", rig.Canvas);
            messagePop.AddComponent<TextMeshProUGUI>();
            rig.Effects.messagePop = messagePop.AddComponent<TextPop>();
            // The message pop starts inactive, like the image pops built by Pop.
            messagePop.SetActive(false);

            var tooltip = Child("Tooltip", rig.Canvas);
            tooltip.AddComponent<TextMeshProUGUI>();
            rig.Tooltip = tooltip.AddComponent<TooltipText>();
            rig.Input = new GameObject("Input").AddComponent<InputController>();
            rig.Input.cam = rig.Camera;
            rig.Input.defaultTooltip = rig.Tooltip;

            rig.ScoreText = Child("Score Text", rig.Canvas).AddComponent<TextMeshProUGUI>();
            var scorePop = Child("Score Pop", rig.Canvas);
            scorePop.AddComponent<TextMeshProUGUI>();
            var pop = scorePop.AddComponent<ScorePop>();
            rig.Score = new GameObject("Score").AddComponent<ScoreCounter>();
            Set(rig.Score, "textElement", rig.ScoreText);
            Set(rig.Score, "scorePopIndicator", pop);
            // maxScore is 6 unless the caller passes another value.
            Set(rig.Score, "maxScore", maxScore);

            var screen = Child("Score Screen", rig.Canvas);
            rig.Presenter = screen.AddComponent<ScorePresenter>();
            rig.PresenterText = Child("Score Screen Text", screen).AddComponent<TextMeshProUGUI>();
            rig.Continue = Button<ContinueButton>("Continue", screen);
            rig.Repeat = Button<RepeatButton>("Repeat", screen);
            Set(rig.Presenter, "continueButton", rig.Continue);
            Set(rig.Presenter, "repeatButton", rig.Repeat);
            Set(rig.Presenter, "scoreText", rig.PresenterText);
            // Effects shows the score through this presenter. The screen starts hidden, and tests
            // watch its activeSelf to see when it opens.
            rig.Effects.showScore = rig.Presenter;
            screen.SetActive(false);
            return rig;
        }

        public static Camera MainCamera()
        {
            // The camera is tagged MainCamera and placed 10 units back from the z = 0 plane the
            // game objects use.
            var go = new GameObject("Main Camera") { tag = "MainCamera" };
            go.transform.position = new Vector3(0, 0, -10);
            return go.AddComponent<Camera>();
        }

        public static T Button<T>(string name, GameObject parent) where T : AutoButton
        {
            // The Image and Button are added on a RectTransform child before the AutoButton
            // subclass T.
            var go = Child(name, parent);
            go.AddComponent<Image>();
            go.AddComponent<Button>();
            return go.AddComponent<T>();
        }

        /// <summary>
        /// Makes a mono clip at 1000 Hz with seconds × 1000 samples, so the default gives 1000
        /// samples lasting one second. The int cast truncates, so 0.0015 s gives one sample.
        /// </summary>
        public static AudioClip Clip(string name, float seconds = 1) => AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);

        static ImagePop Pop(string name)
        {
            var go = new GameObject(name);
            var pop = go.AddComponent<ImagePop>();
            go.SetActive(false);
            return pop;
        }

        static GameObject Child(string name, GameObject parent)
        {
            var go = new GameObject(name, typeof(RectTransform));
            // Set through the parent property, which keeps the world pose. Both objects are fresh
            // at the origin, so the child keeps a zero local position.
            go.transform.parent = parent.transform;
            return go;
        }

        /// <summary>
        /// Writes a field by name, used for fields the rig does not assign directly.
        /// </summary>
        static void Set(Object target, string field, object value) => Host.Set(target, field, value);
    }
}
