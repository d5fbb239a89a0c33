/*
 * Declares a single check for whether the screen is being mirrored.
 */
namespace ObroZa.Client.Core.Services.Contracts;

public interface IScreenService
{
    void CheckScreenMirroring();
}
