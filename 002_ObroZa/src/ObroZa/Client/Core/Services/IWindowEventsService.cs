namespace ObroZa.Client.Core.Services;

/// <summary>
/// Defines an interface for managing application windows
/// </summary>
public interface IWindowEventsService
{
    /// <summary>
    /// represent event that raised after window has closed already.
    /// </summary>
    event EventHandler? WindowClosed;

    /// <summary>
    /// Triggers when the window is closing.
    /// </summary>
    void Windowclosing();
}
