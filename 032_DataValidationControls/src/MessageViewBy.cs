/*
 * Ways a validation message can be presented to the user.
 */
namespace DataValidation.Controls
{
    public enum MessageViewBy
    {
        Label,
        BalloonWindow,
        ERROR_PROVIDER,
        WhileLeavingWithFocus
    }
}
