/*
 * Calling Windowclosing raises WindowClosed to its subscribers; the event starts null, so with
 * none attached the null-conditional call does nothing.
 */
using ObroZa.Client.Core.Services;
using System;

namespace ObroZa.Client.Windows.Services;

public class WindowsEventsService : IWindowEventsService
{
    public event EventHandler WindowClosed = default!;

    public void Windowclosing()
    {
        WindowClosed?.Invoke(this, EventArgs.Empty);
    }
}
