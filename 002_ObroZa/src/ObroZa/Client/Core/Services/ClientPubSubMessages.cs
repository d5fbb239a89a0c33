namespace ObroZa.Client.Core.Services;

/// <summary>
/// Messages published through IPubSubService that the host's shell handles.
/// </summary>
public static class ClientPubSubMessages
{
    public const string DISPLAY_MESSAGE_BOX = nameof(DISPLAY_MESSAGE_BOX);
    public const string ENABLE_WAKE_LOCK = nameof(ENABLE_WAKE_LOCK);
}
