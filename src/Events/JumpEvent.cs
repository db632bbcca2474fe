/*
 * Payload-free event whose Type is the caller's string, so this one class serves the STARTED, HIGH
 * and HUGE types.
 */
namespace Events
{
    public class JumpEvent : Event
    {
        public static readonly string STARTED = "JumpEvent.STARTED";
        public static readonly string HIGH = "JumpEvent.HIGH";
        public static readonly string HUGE = "JumpEvent.HUGE";

        public JumpEvent(string type) : base(type)
        {
        }
    }
}
