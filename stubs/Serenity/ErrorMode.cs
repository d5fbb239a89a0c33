// Stand-in for Serenity.ErrorHandling (not served on NuGet): how a failed request's error is shown.
namespace Serenity.ErrorHandling;

public enum ErrorMode
{
    None,
    AlertDialog,
    Notification,
    ValidationToast
}
