namespace ObroZa.Shared.Dtos.Identity;

public class SignInRequestDto
{
    public string? UserName { get; set; }
    public string? Password { get; set; }
}

public class SignInResponseDto
{
    /// <summary>
    /// A body without this field reads as null, not as an error.
    /// </summary>
    public string? AccessToken { get; set; }
}

public class RefreshRequestDto
{
}

public class TokenResponseDto
{
}
