/*
 * Screen-mirroring check that does nothing, so callers continue unaffected.
 */
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Windows.Services;

public class WindowsScreenService : IScreenService
{
    public void CheckScreenMirroring()
    {
    }
}
