using Microsoft.Extensions.Localization;

namespace ObroZa.Shared.Exceptions;

/// <summary>
/// An error whose message is meant for the user: the app shows it as it is, where any other
/// exception is reported as an unknown error.
/// </summary>
public abstract class KnownException : Exception
{
    protected KnownException(string message) : base(message) { }

    protected KnownException(string message, Exception innerException) : base(message, innerException) { }

    protected KnownException(LocalizedString message) : base(message.Value) { }

    protected KnownException(LocalizedString message, Exception innerException) : base(message.Value, innerException) { }
}

public class UnauthorizedException : KnownException
{
    public UnauthorizedException(string message) : base(message) { }

    public UnauthorizedException(LocalizedString message) : base(message) { }
}

public class ContentManagementException : KnownException
{
    public ContentManagementException(string message) : base(message) { }

    public ContentManagementException(string message, Exception innerException) : base(message, innerException) { }
}
