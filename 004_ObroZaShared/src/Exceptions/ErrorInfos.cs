namespace ObroZa.Shared.Exceptions;

public class RestErrorInfo
{
}

public class AuthErrorInfo
{
}
