/*
 * Skin event whose Type is the caller's string, such as one of the constants below, carrying the
 * affected SkinType and SkinId in readonly fields.
 */
using Skins;

namespace Events
{
    public class SkinEvent : Event
    {
        public const string UNLOCKED = "SkinEvent.Unlocked";
        public const string SELECTED = "SkinEvent.Selected";
        public const string USED_FIRST_TIME = "SkinEvent.Used";

        public readonly SkinType SkinType;
        public readonly SkinId SkinId;

        public SkinEvent(string eventType, SkinType skinType, SkinId skinId) : base(eventType)
        {
            SkinType = skinType;
            SkinId = skinId;
        }
    }
}
