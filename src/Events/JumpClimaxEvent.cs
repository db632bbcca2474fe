/*
 * Event with its Type fixed to TYPE, carrying a float MaxHeight set at construction.
 */
namespace Events
{
    public class JumpClimaxEvent : Event
    {
        public static readonly string TYPE = "JumpClimaxEvent";

        public JumpClimaxEvent(float maxHeight) : base(TYPE)
        {
            MaxHeight = maxHeight;
        }

        public float MaxHeight { get; private set; }
    }
}
