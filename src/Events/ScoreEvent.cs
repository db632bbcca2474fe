/*
 * Event with its Type fixed to TYPE, carrying an integer Score set at construction.
 */
namespace Events
{
    public class ScoreEvent : Event
    {
        public static readonly string TYPE = "ScoreEvent";

        public ScoreEvent(int score) : base(TYPE)
        {
            Score = score;
        }

        public int Score { get; private set; }
    }
}
