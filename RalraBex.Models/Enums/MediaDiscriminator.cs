/*
 * Media kinds with lower-case member names, so ToString yields video or image.
 */
namespace RalraBex.Models.Enums
{
    public enum MediaDiscriminator
    {
        video = 1,
        image = 2
    }
}
