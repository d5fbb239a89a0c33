/*
 * Signals a broken domain rule; each constructor passes its plain or localized message, and any
 * inner exception, directly to KnownException.
 */
using System;
using Microsoft.Extensions.Localization;

namespace ObroZa.Shared.Exceptions;
public class DomainLogicException : KnownException {
    public DomainLogicException(string message) : base(message) { }
    public DomainLogicException(string message, Exception innerException) : base(message, innerException) { }

    /// <summary>
    /// Accepts a LocalizedString, so a localizer lookup result can be passed in without first
    /// converting it to a string.
    /// </summary>
    public DomainLogicException(LocalizedString message) : base(message) { }

    public DomainLogicException(LocalizedString message, Exception innerException) : base(message, innerException) { }
}
