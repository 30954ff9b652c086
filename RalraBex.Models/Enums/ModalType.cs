/*
 * Button sets for a modal, numbered 0 to 3, from OkCancel to OkOnlyWithAction.
 */
namespace RalraBex.Models.Enums
{
    public enum ModalType
    {
        OkCancel = 0,
        OkTryAgain = 1,
        OkOnly = 2,
        OkOnlyWithAction = 3,
    }
}
