/*
 * Declares SkinType, an enum with no named members.
 */
namespace Skins
{
    public enum SkinType
    {
    }
}
