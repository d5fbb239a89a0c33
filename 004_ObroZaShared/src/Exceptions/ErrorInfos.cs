namespace ObroZa.Shared.Exceptions;

/// <summary>
/// The error body the server returns for a refused request: the messages per property.
/// </summary>
public class RestErrorInfo
{
    public List<PropertyErrorInfo>? PropertyErrors { get; set; }

    public class PropertyErrorInfo
    {
        public string? Name { get; set; }
        public List<ErrorMessageInfo> Errors { get; set; } = [];
    }

    public class ErrorMessageInfo
    {
        public string? Message { get; set; }
    }
}

public class AuthErrorInfo
{
}
