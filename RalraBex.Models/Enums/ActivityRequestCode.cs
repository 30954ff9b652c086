/*
 * Names the request code for picking an image from the gallery, fixed at 1001.
 */
namespace RalraBex.Models.Enums
{
    public enum ActivityRequestCode
    {
        PickImageFromGallery = 1001,
    };
}
