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
}
