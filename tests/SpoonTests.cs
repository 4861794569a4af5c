/*
 * Scene tests for the spoon. A SpoonNavigation moves the spoon along child SpoonNode objects. Each
 * node can wait, scale the speed, switch the spoon's phase and activate objects. The first test
 * walks one path at fixed frame counts, checking position, sorting layers, the wine's scale and
 * the scene change at the end. The second test covers a path with no nodes and the stop on the
 * last node. Node creates each node as a positioned child of the path with its phase switching
 * turned on.
 */
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 15: the spoon follows its nodes and pours the wine.</summary>
    public class SpoonTests : SceneTest
    {
        Spoon _spoon;
        GameObject _wine, _glass;
        SpoonNavigation _navigation;
        /// <summary>
        /// Counts frames already run across calls to Until, so each call continues from where the
        /// previous one stopped.
        /// </summary>
        int _frames = 1;

        void Until(float seconds)
        {
            // Treats 60 frames as one second and runs frames until the running count reaches the
            // target. Starting at 1, Until(0.5f) runs 29 frames and Until(2) runs 90 more.
            for (; _frames < seconds * 60; _frames++) Host.Frame();
        }

        [Fact]
        public void SpoonFollowsItsNodesPoursTheWineAndFinishes()
        {
            Load(() =>
            {
                MainCamera();
                var spoon = Go("Spoon", null, typeof(SpriteRenderer));
                _wine = Go("Wine", spoon, typeof(SpriteRenderer));
                _wine.transform.localPosition = new Vector3(0, 0.5f, 0);
                _wine.SetActive(false);
                _spoon = Add<Spoon>(spoon, ("wineObject", _wine));
                spoon.AddComponent<ChangeSceneTrigger>().scene = "Next";
                _glass = Go("Glass");
                _glass.SetActive(false);

                var path = Go("Spoon Path");
                _navigation = Add<SpoonNavigation>(path, ("target", _spoon), ("speed", 2f));
                // The first node delays 1 s. The second doubles the speed of 2, and the ranges
                // checked below fit a speed of 4 from there on.
                Node(path, -4, 0, Spoon.SpoonPhase.ActivateWine).delay = 1;
                Node(path, 0, 0, Spoon.SpoonPhase.BringToBack).multiplySpeed = 2;
                Node(path, 0, 2, Spoon.SpoonPhase.BringToFront);
                var pour = Node(path, 2, 2, Spoon.SpoonPhase.PourWine);
                pour.delay = 1.5f;
                pour.activateThese = new[] { _glass };
                Node(path, 3, 2, Spoon.SpoonPhase.Finish);
            });
            // ActivateWine takes effect at load, before any frame is run here.
            Assert.True(_wine.activeSelf);
            Until(0.5f);
            Assert.Equal(new Vector3(-4, 0, 0), _spoon.transform.position);

            Until(2);
            // After the 1 s wait, 1 s at speed 2 moves the spoon from -4 to about -2.
            Assert.InRange(_spoon.transform.position.x, -2.3f, -1.7f);
            Assert.Equal("Default", _spoon.GetComponent<SpriteRenderer>().sortingLayerName);

            Until(3.25f);
            // The spoon reaches 0,0 at 3 s. After 0.25 s at speed 4 it is near y = 1, and it has
            // switched to the Background layer along with the wine.
            Assert.InRange(_spoon.transform.position.y, 0.6f, 1.4f);
            Assert.Equal("Background", _spoon.GetComponent<SpriteRenderer>().sortingLayerName);
            Assert.Equal("Background", _wine.GetComponent<SpriteRenderer>().sortingLayerName);

            Until(3.75f);
            // The spoon reaches 0,2 at 3.5 s and is near x = 1 at 3.75 s. The wine is back on
            // Default while the glass is still inactive.
            Assert.InRange(_spoon.transform.position.x, 0.6f, 1.4f);
            Assert.Equal("Default", _wine.GetComponent<SpriteRenderer>().sortingLayerName);
            Assert.False(_glass.activeSelf);

            Until(4.5f);
            // The spoon reaches the pour node at 4 s. Within its 1.5 s delay the glass is active
            // and the wine is shrinking.
            Assert.True(_glass.activeSelf);
            Assert.InRange(_wine.transform.localScale.x, 0.3f, 0.7f);

            Until(5.25f);
            Assert.Equal(new Vector3(2, 2, 0), _spoon.transform.position);
            Assert.Equal(Vector3.zero, _wine.transform.localScale);
            Assert.Equal(new Vector3(0.15f, 0.35f, 0), _wine.transform.localPosition);
            // The scene has not changed yet: the Finish node still lies ahead.
            Assert.Equal("Test", ActiveScene);

            Until(6);
            // The ChangeSceneTrigger on the spoon has loaded Next once the path reached its Finish
            // node.
            Assert.Equal("Next", ActiveScene);
        }

        [Fact]
        public void ThePathEndsOnItsLastNodeAndWithoutNodesRemovesItself()
        {
            Load(() =>
            {
                var spoon = Go("Spoon", null, typeof(SpriteRenderer));
                _spoon = Add<Spoon>(spoon, ("wineObject", Go("Wine")));
                spoon.transform.position = new Vector3(1, 1, 0);
                _navigation = Add<SpoonNavigation>(Go("Spoon Path"), ("target", _spoon));
            });
            // A path with no nodes removes its own component and leaves the spoon where it was
            // placed.
            Assert.True(_navigation == null);
            Assert.Equal(new Vector3(1, 1, 0), _spoon.transform.position);

            // The spoon ends on the path's last node, which still activates its objects.
            Load(() =>
            {
                _spoon = Add<Spoon>(Go("Spoon", null, typeof(SpriteRenderer)), ("wineObject", Go("Wine")));
                _glass = Go("Glass");
                _glass.SetActive(false);
                var path = Go("Spoon Path");
                _navigation = Add<SpoonNavigation>(path, ("target", _spoon));
                Node(path, 0, 0, Spoon.SpoonPhase.Start);
                // Both nodes use the Start phase, so only movement and activation are tested. The
                // last node's activateThese still runs when the spoon stops there.
                Node(path, 2, 1, Spoon.SpoonPhase.Start).activateThese = new[] { _glass };
            });
            Assert.False(_glass.activeSelf);
            Seconds(3);
            Assert.True(_glass.activeSelf);
            Assert.Equal(new Vector3(2, 1, 0), _spoon.transform.position);
        }

        /// <summary>
        /// Nodes are created as children of the path, in the order of these calls.
        /// </summary>
        static SpoonNode Node(GameObject path, float x, float y, Spoon.SpoonPhase phase)
        {
            var go = Go("Node", path, typeof(SpriteRenderer));
            go.transform.position = new Vector3(x, y, 0);
            var node = go.AddComponent<SpoonNode>();
            node.activatePhase = true;
            node.phase = phase;
            return node;
        }
    }
}
