/*
 * Runs the score, pop-up and scaling scripts outside Unity on the stubs. It builds four
 * GameObjects with their components and serialized fields, adds a console listener for ScoreEvent,
 * and sends Awake to each object. Each command-line argument is then used as both a landing height
 * and a number of points: the player moves to that height, the points are scored and shown, and 72
 * frames of Update plus DOTween.Update run.
 */
using System;
using DG.Tweening;
using Events;
using Gameplay.Player;
using Gameplay.Score;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    // Plays Unity's part: builds what the scene holds, sends Awake, then runs frames at 60 a second.
    public class Program
    {
        /// <summary>
        /// At 60 frames a second, 72 frames make 1.2 s.
        /// </summary>
        private const float Frame = 1f / 60;

        public static void Main(string[] args)
        {
            var hud = new GameObject();
            var (scoreText, bestScoreText) = (hud.AddComponent<Text>(), hud.AddComponent<Text>());
            var scoreManager = hud.AddComponent<ScoreManager>();
            // Fill sets private fields by their exact name; a misspelt name makes GetField return
            // null, and SetValue then throws.
            scoreManager.Fill("_scoreText", scoreText).Fill("_bestScoreText", bestScoreText);
            var scoringLine = new GameObject();
            scoringLine.transform.position = new Vector3(0, 4, 0);
            var popUp = new GameObject();
            var popUpText = popUp.AddComponent<Text>();
            var scoreIncrement = popUp.AddComponent<ScoreIncrement>();
            scoreIncrement.Fill("_scoreIncrementText", popUpText).Fill("_scoringLine", scoringLine);
            var player = new GameObject();
            player.AddComponent<ScaleWithY>().Fill("_minSize", 1f).Fill("_maxSize", 2f).Fill("_minSizeY", 0f).Fill("_maxSizeY", 10f);
            var scene = new[] { hud, scoringLine, popUp, player };
            GameEvents.AddListener(ScoreEvent.TYPE, e => Console.WriteLine("  heard ScoreEvent " + ((ScoreEvent)e).Score));
            foreach (var gameObject in scene)
            {
                gameObject.SendMessage("Awake");
            }

            Console.WriteLine($"score {scoreText.text}, best {bestScoreText.text}");
            foreach (var arg in args)
            {
                // An argument that is not an integer throws FormatException and ends the run.
                var points = int.Parse(arg);
                Console.WriteLine($"landing at height {points}");
                player.transform.position = new Vector3(0, points, 0);
                scoreManager.AddScore(points);
                scoreIncrement.ShowScoreIncrement(points);
                for (var frame = 1; frame <= 72; frame++)
                {
                    foreach (var gameObject in scene)
                    {
                        gameObject.SendMessage("Update");
                    }

                    DOTween.Update(Frame);
                    // Frames 1, 51 and 72 fall at about 0.02, 0.85 and 1.20 s. GameTests expects
                    // the alpha to be 1 early on, 0.5 at 0.85 s and 0 by 1.05 s.
                    if (frame == 1 || frame == 51 || frame == 72)
                    {
                        Console.WriteLine($"  {frame * Frame:0.00} s: pop-up {popUpText.text} at y {popUp.transform.position.y}, alpha {popUpText.color.a:0.00}");
                    }
                }

                Console.WriteLine($"  score {scoreText.text}, best {bestScoreText.text} (saved best {scoreManager.GetBestScore()}), player scale {player.transform.localScale.x:0.00}");
            }
        }
    }
}
