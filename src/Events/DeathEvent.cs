/*
 * Payload-free event whose Type is always the DeathEvent constant.
 */
namespace Events
{
    public class DeathEvent : Event
    {
        public const string TYPE = "DeathEvent";

        public DeathEvent() : base(TYPE)
        {
        }
    }
}
