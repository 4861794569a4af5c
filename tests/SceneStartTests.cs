/*
 * Checks what survives a scene change and what each scene sets up on load, using two registered
 * scenes that each build a GameRig and a SceneLoader. Intro adds music, a cursor manager, a kept
 * object and a start-disabled one. Game only changes the loader's music and score settings. A
 * second test checks that ShuffleStartPosition's random pose is the one ClickableBrushNew later
 * returns to.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 5: what a scene sets up as it starts, and what lasts from one scene to the next.</summary>
    public class SceneStartTests : SceneTest
    {
        GameRig _rig;
        AudioSource _music;
        Texture2D _arrow;
        GameObject _cursor, _keeper, _hidden;

        void RegisterScenes()
        {
            Host.Scene("Intro", () =>
            {
                _rig = GameRig.Build();
                var music = Go("Music");
                _music = music.AddComponent<AudioSource>();
                // A 60-second looping clip keeps the music playing across both scene loads.
                _music.clip = Clip(60);
                _music.loop = true;
                music.AddComponent<MusicPlayer>();
                _arrow = new Texture2D(32, 32);
                _cursor = Go("Cursor", Go("UI"));
                Add<CursorManager>(_cursor, ("defaultCursor", _arrow));
                _keeper = Go("Keeper");
                _keeper.AddComponent<PersistentObject>();
                _hidden = Go("Hidden");
                _hidden.AddComponent<StartAsDisabled>();
                // With playMusic false, the music is expected to play but muted, and the score
                // text to stay hidden.
                Add<SceneLoader>(Go("Scene Loader"), ("playMusic", false));
            });
            Host.Scene("Game", () =>
            {
                _rig = GameRig.Build(maxScore: 6);
                // The loader's maxScore 10 and sharedScoreAmount 2 override the rig's 6: two
                // shared scores give 4, shown as 4/10.
                Add<SceneLoader>(Go("Scene Loader"), ("playMusic", true), ("showScore", true), ("maxScore", 10), ("sharedScoreAmount", 2));
            });
        }

        [Fact]
        public void MusicCursorAndKeptObjectsLastWhileEachSceneSetsItsOwnScore()
        {
            RegisterScenes();
            Open("Intro");
            // Locals keep the first scene's objects, since each Intro build overwrites the fields.
            var music = _music;
            Assert.True(music.isPlaying);
            Assert.True(music.mute);
            Assert.Same(_arrow, Cursor.current);
            Assert.False(_hidden.activeSelf);
            Assert.False(_rig.ScoreText.gameObject.activeInHierarchy);
            var cursor = _cursor;
            var keeper = _keeper;

            Open("Game");
            Assert.True(music != null && music.isPlaying);
            Assert.False(music.mute);
            Assert.True(cursor != null && keeper != null);
            Assert.Same(_arrow, Cursor.current);
            Assert.True(_rig.ScoreText.gameObject.activeInHierarchy);
            ScoreCounter.AddSharedScore();
            ScoreCounter.AddSharedScore();
            Assert.Equal("4", _rig.ScoreText.text);
            _rig.Effects.ShowScore("", "");
            Host.Frame();
            Assert.Equal("4/10", _rig.PresenterText.text);

            Open("Intro");
            // Reopening Intro must leave a single MusicPlayer and a single CursorManager, the ones
            // from the first load.
            Assert.Same(music.gameObject, Assert.Single(Object.FindObjectsOfType<MusicPlayer>()).gameObject);
            Assert.True(music.mute);
            Assert.Same(cursor, Assert.Single(Object.FindObjectsOfType<CursorManager>()).gameObject);
        }

        [Fact]
        public void ShuffledStartIsThePoseOtherScriptsTakeInTheirAwake()
        {
            // A fixed seed makes the shuffled pose repeatable. The pose is expected within half a
            // unit of (3, -2) on each axis, and turned.
            Random.InitState(7);
            ClickableBrushNew brush = null;
            Load(() =>
            {
                GameRig.Build();
                var go = Go("Brush", null, typeof(BoxCollider2D));
                go.transform.position = new Vector3(3, -2, 0);
                brush = go.AddComponent<ClickableBrushNew>();
                // The shuffle is added after the brush, yet the brush's right-button reset is
                // expected to return to the shuffled pose, not to (3, -2).
                go.AddComponent<ShuffleStartPosition>();
            });
            var start = brush.transform.position;
            var turn = brush.transform.rotation;
            Assert.NotEqual(new Vector3(3, -2, 0), start);
            Assert.InRange(start.x, 2.5f, 3.5f);
            Assert.InRange(start.y, -2.5f, -1.5f);
            Assert.NotEqual(Quaternion.identity, turn);

            PointAt(start.x, start.y);
            Input.SetMouseButton(0, true);
            Host.Frame();
            Input.SetMouseButton(0, false);
            PointAt(0, 0);
            Host.Frame();
            Assert.NotEqual(start, brush.transform.position);
            Input.SetMouseButton(1, true);
            Host.Frame();
            Assert.Equal(start, brush.transform.position);
            Assert.Equal(turn, brush.transform.rotation);
        }
    }
}
