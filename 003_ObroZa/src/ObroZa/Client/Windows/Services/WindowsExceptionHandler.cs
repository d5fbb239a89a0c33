/*
 * Routes exceptions to ExceptionHandlerBase: the Handle override passes each exception and its
 * parameter dictionary unchanged to the base implementation and adds no handling of its own.
 */
using Bit.Butil;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Resources;
using System;
using System.Collections.Generic;

namespace ObroZa.Client.Windows.Services;
public partial class WindowsExceptionHandler : ExceptionHandlerBase
{
    protected override void Handle(Exception exception, Dictionary<string, object?> parameters)
    {
        base.Handle(exception, parameters);
    }
}
