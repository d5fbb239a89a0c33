namespace ObroZa.Shared.PubSub;

/// <summary>
/// Topics about the device coordinator, published through IPubSubService.
/// </summary>
public static class BitDevicePubSubEvents
{
    /// <summary>
    /// The program is closing; the Windows host closes its main window.
    /// </summary>
    public const string OnBitClosing = nameof(OnBitClosing);
}
