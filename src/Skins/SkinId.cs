/*
 * Declares the SkinId enum, which has no named members.
 */
namespace Skins
{
    public enum SkinId
    {
    }
}
