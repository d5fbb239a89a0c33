using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Core.Services;

public partial class MessageBoxService
{
    [AutoInject] private IPubSubService _pubSubService = default!;

    public async Task Show(string message, string title = "")
    {
        // The subscriber handling DISPLAY_MESSAGE_BOX must complete tcs; until then Show never
        // returns.
        TaskCompletionSource<object> tcs = new();

        _pubSubService.Publish(ClientPubSubMessages.DISPLAY_MESSAGE_BOX, (message, title, tcs));

        await tcs.Task;
    }

    /// <summary>
    /// Shows the message under the Error title and returns at once, without waiting for the box to
    /// be closed.
    /// </summary>
    public Task ShowFailureAsync(string message)
    {
        _ = Show(message, AppStrings.Error);

        return Task.CompletedTask;
    }
}
