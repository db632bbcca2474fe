/*
 * xUnit tests that play Unity's part by hand on the stubs. They create GameObjects, fill
 * serialized fields, send Awake and Update, and advance tweens with DOTween.Update. With these
 * they check event dispatch, the score and best score, the pop-up's placement and fade, and
 * height-based scaling. PlayerPrefs and DOTween's playing list are static and last for the whole
 * test process, so their state carries over between tests.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Events;
using Gameplay.Player;
using Gameplay.Score;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class GameTests
    {
        [Fact]
        public void DispatchCallsListenersOfTheTypeInOrderUntilRemoved()
        {
            var dispatcher = new EventDispatcher();
            var calls = new List<string>();
            // Declared first as null so the lambda can pass itself to RemoveListener.
            Action<Event> once = null;
            once = e =>
            {
                calls.Add("once");
                // This listener removes itself during its own dispatch; the expected calls show
                // the next listener still runs that time.
                dispatcher.RemoveListener(ScoreEvent.TYPE, once);
            };
            dispatcher.AddListener(ScoreEvent.TYPE, once);
            dispatcher.AddListener(ScoreEvent.TYPE, e => calls.Add("next"));
            dispatcher.AddListener(DeathEvent.TYPE, e => calls.Add("death"));
            dispatcher.DispatchEvent(new ScoreEvent(1));
            dispatcher.DispatchEvent(new ScoreEvent(2));
            // No listener has GameStartedEvent's type, and no DeathEvent is sent, so the death
            // listener stays silent.
            dispatcher.DispatchEvent(new GameStartedEvent());
            Assert.Equal(new[] { "once", "next", "next" }, calls);
        }

        [Fact]
        public void DispatcherOnGameObjectCallsItsListeners()
        {
            IEventDispatcher bus = new GameObject().AddComponent<EventDispatcherMonoBehaviour>();
            Event heard = null;
            bus.AddListener(DeathEvent.TYPE, e => heard = e);
            var death = new DeathEvent();
            bus.DispatchEvent(death);
            // Assert.Same requires the very instance that was dispatched, not an equal copy.
            Assert.Same(death, heard);
        }

        [Fact]
        public void AddScoreShowsScoreKeepsBestAndDispatchesPoints()
        {
            var heard = new List<int>();
            Action<Event> listener = e => heard.Add(((ScoreEvent)e).Score);
            GameEvents.AddListener(ScoreEvent.TYPE, listener);
            var (first, score, best) = Hud();
            Assert.Equal(("0", "0"), (score.text, best.text));
            first.AddScore(4);
            first.AddScore(3);
            Assert.Equal("7", score.text);
            var (second, _, secondBest) = Hud();
            // On a second manager, 5 stays below the stored best of 7, so the best stays 7.
            second.AddScore(5);
            // Removed before asserting, so GameEvents stops adding to this list afterwards.
            GameEvents.RemoveListener(ScoreEvent.TYPE, listener);
            Assert.Equal(new[] { 4, 3, 5 }, heard);
            Assert.Equal(("7", 7), (secondBest.text, second.GetBestScore()));
            Assert.Equal("7", Hud().best.text);
        }

        [Fact]
        public void ScoreIncrementShowsPointsAboveTheLineThenFades()
        {
            var line = new GameObject();
            line.transform.position = new Vector3(0, 4, 0);
            var popUp = new GameObject();
            popUp.transform.position = new Vector3(2, 0, 3);
            var text = popUp.AddComponent<Text>();
            var increment = popUp.AddComponent<ScoreIncrement>();
            increment.Fill("_scoreIncrementText", text).Fill("_scoringLine", line);
            popUp.SendMessage("Awake");
            // The pop-up must already be hidden, with alpha 0, before any points are shown.
            DOTween.Update(0.02f);
            Assert.Equal(0, text.color.a);
            increment.ShowScoreIncrement(7);
            // The pop-up moves to the line's y of 4 plus 1, keeping its own x of 2 and z of 3.
            Assert.Equal(("+7", new Vector3(2, 5, 3)), (text.text, popUp.transform.position));
            var alphas = new List<float>();
            // The updates reach cumulative times of 0.01, 0.69, 0.85 and 1.05 s; rounding to two
            // places absorbs float error in the expected alphas.
            foreach (var step in new[] { 0.01f, 0.68f, 0.16f, 0.2f })
            {
                DOTween.Update(step);
                alphas.Add(MathF.Round(text.color.a, 2));
            }

            Assert.Equal(new[] { 1, 1, 0.5f, 0 }, alphas);
        }

        [Fact]
        public void ScaleFollowsHeightClampedBetweenSizes()
        {
            var player = new GameObject();
            // Sizes 1 to 3 map onto heights 2 to 6. So y 0 clamps to 1, y 4 gives 1 + (4 − 2) / 4
            // × 2 = 2, and y 9 clamps to 3.
            player.AddComponent<ScaleWithY>().Fill("_minSize", 1f).Fill("_maxSize", 3f).Fill("_minSizeY", 2f).Fill("_maxSizeY", 6f);
            var scales = new List<float>();
            foreach (var y in new[] { 0f, 4f, 9f })
            {
                player.transform.position = new Vector3(0, y, 0);
                player.SendMessage("Update");
                scales.Add(player.transform.localScale.x);
            }

            Assert.Equal(new[] { 1f, 2f, 3f }, scales);
            Assert.Equal(new Vector3(3, 3, 3), player.transform.localScale);
        }

        private static (ScoreManager manager, Text score, Text best) Hud()
        {
            var hud = new GameObject();
            var (score, best) = (hud.AddComponent<Text>(), hud.AddComponent<Text>());
            var manager = hud.AddComponent<ScoreManager>();
            manager.Fill("_scoreText", score).Fill("_bestScoreText", best);
            hud.SendMessage("Awake");
            return (manager, score, best);
        }
    }
}
