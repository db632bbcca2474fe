/*
 * Payload-free event whose Type is the caller's string, such as STAYING_STILL, NO_HANDS_PERFECT or
 * BACKWARD_DUNE_PASSED.
 */
namespace Events
{
    public class SpecialEvent : Event
    {
        public const string STAYING_STILL = "SpecialEvent.StayingStill";
        public const string NO_HANDS_PERFECT = "SpecialEvent.NoHandsPerfect";
        public const string BACKWARD_DUNE_PASSED = "SpecialEvent.BackwardsDunePassed";

        public SpecialEvent(string type) : base(type)
        {
        }
    }
}
