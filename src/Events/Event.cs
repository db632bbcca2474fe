/*
 * Base event whose string Type selects which registered listeners receive it.
 */
namespace Events
{
    public class Event
    {
        public string Type { get; protected set; }

        public Event(string type)
        {
            Type = type;
        }
    }
}
