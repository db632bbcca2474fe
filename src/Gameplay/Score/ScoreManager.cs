/*
 * Tracks the running and best scores, loading the best from PlayerPrefs, saving it once passed,
 * and announcing each addition as a game event.
 */
using Events;
using UnityEngine;
using UnityEngine.UI;

namespace Gameplay.Score
{
    public class ScoreManager : MonoBehaviour
    {
        [SerializeField] private Text _scoreText;
        [SerializeField] private Text _bestScoreText;
        private static readonly string BEST_SCORE_KEY = "BestScore";
        private int _score;
        private int _bestScore;

        private void Awake()
        {
            // Defaults to 0 when no best score was ever saved.
            _bestScore = PlayerPrefs.GetInt(BEST_SCORE_KEY, 0);
            _bestScoreText.text = string.Empty + _bestScore;
            _score = 0;
            _scoreText.text = string.Empty + _score;
        }

        public void AddScore(int scoreToAdd)
        {
            _score += scoreToAdd;
            _scoreText.text = string.Empty + _score;

            // Strictly greater, so a tie saves nothing; e.g. best 10, score 8 plus 2 keeps 10.
            if (_score > _bestScore)
            {
                PlayerPrefs.SetInt(BEST_SCORE_KEY, _score);
                _bestScore = _score;
            }

            // The event carries the increment, not the new total.
            GameEvents.DispatchEvent(new ScoreEvent(scoreToAdd));
        }

        public int GetScore()
        {
            return _score;
        }

        public int GetBestScore()
        {
            return _bestScore;
        }
    }
}
