/*
 * Acts as the scene-wide access point for shared game services. Instance finds the GameControl
 * lazily, and the static properties read Effects, Camera, InputController and MessagePlayer
 * through it. Awake fills those fields, so the properties are filled only once Awake has run, and
 * they throw if the scene has no GameControl.
 */
using Dalnoren.Game;
using Dalnoren.Narration;
using UnityEngine;

namespace Dalnoren
{
    /// <summary>
    /// RequireComponent guarantees that the GetComponent&lt;Effects&gt; call in Awake finds a
    /// component.
    /// </summary>
    [RequireComponent(typeof(Effects))]
    public class GameControl : MonoBehaviour
    {
        private static GameControl _instance;

        private Effects _effects;
        private Camera _camera;
        private InputController _controller;
        private MessagePlayer _messenger;
        
        public static GameControl Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<GameControl>();
                }

                return _instance;
            }
        }

        public static Effects Effects => Instance._effects;
        public static Camera Camera => Instance._camera;
        public static InputController Controller => Instance._controller;
        public static MessagePlayer Narrator => Instance._messenger;

        void Awake()
        {
            // A newer GameControl replaces the old one. Destroy(_instance) removes only the old
            // component, not its GameObject. An instance already found lazily is this one and stays.
            if (_instance != null && _instance != this)
            {
                Destroy(_instance);
                Debug.LogWarning("Prior Game instance is destroyed.");
            }

            _instance = this;
            _effects = GetComponent<Effects>();
            // FindObjectOfType returns the first Camera it finds, which need not be the one tagged
            // as main.
            _camera = FindObjectOfType<Camera>();
            // Passing true lets this find an InputController on an inactive object too.
            _controller = FindObjectOfType<InputController>(true);
            _messenger = FindObjectOfType<MessagePlayer>();
        }
    }
}
