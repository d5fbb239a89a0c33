/*
 * Tracks the current product and content through validation, watch-time calculation, a timer stop
 * and watermark text. Errors are reported through HasErrors and ErrorMessages, and messages go out
 * through the settable SendMessage delegate.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IContentTrackingService
{
    bool HasErrors { get; set; }

    Dictionary<string, string> ErrorMessages { get; set; }

    Action<string[]> SendMessage { get; set; }

    EvtaBexDto CurrentProduct { get; set; }

    RioContentDto CurrentContent { get; set; }

    double Speed { get; set; }

    Task<bool> Validate();

    Task CalculateWatchTime();

    Task DisAppearing();

    string State { get; set; }

    Task<bool> ValidatePdf();

    Task StopTimer();

    Task<string> GetWatermarkText();
}
