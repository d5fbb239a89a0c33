namespace ObroZa.Client.Core.Services;

/// <summary>
/// Application-wide topics; every topic name is its own constant name.
/// </summary>
public static class PubSubEvent
{
    /// <summary>
    /// Asks the program to restart.
    /// </summary>
    public const string RESTART = nameof(RESTART);
}
