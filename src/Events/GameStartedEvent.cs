/*
 * Payload-free event whose Type is always the GameStartedEvent constant.
 */
namespace Events
{
    public class GameStartedEvent : Event
    {
        public const string TYPE = "GameStartedEvent";

        public GameStartedEvent() : base(TYPE)
        {
        }
    }
}
