/*
 * An exception with an optional Content string, which is set only by the one-argument constructor.
 */
namespace ObroZa.Client.Core.Services.Exceptions;

public class ServiceAuthenticationException : Exception
{
    public string Content { get; }
    public ServiceAuthenticationException()
    {
    }

    public ServiceAuthenticationException(string content)
    {
        Content = content;
    }
}
