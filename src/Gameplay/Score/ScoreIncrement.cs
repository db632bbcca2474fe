/*
 * Pops a "+N" label one unit above the scoring line, then fades it out.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Gameplay.Score
{
    public class ScoreIncrement : MonoBehaviour
    {
        [SerializeField] private Text _scoreIncrementText;
        [SerializeField] private GameObject _scoringLine;

        private void Awake()
        {
            // Hides the label at start so nothing shows before the first increment.
            _scoreIncrementText.DOFade(0, 0);
        }

        public void ShowScoreIncrement(int score)
        {
            gameObject.transform.position =
                new Vector3(gameObject.transform.position.x, _scoringLine.transform.position.y + 1,
                    gameObject.transform.position.z);
            _scoreIncrementText.text = "+" + score;

            // Shows instantly, holds 0.7 s, then fades over 0.3 s, about one second in all.
            DOTween.Sequence()
                .Append(_scoreIncrementText.DOFade(1, 0))
                .AppendInterval(0.7f)
                .Append(_scoreIncrementText.DOFade(0, 0.3f));
        }
    }
}
