namespace ObroZa.Shared.Dtos.Identity;

public class ForgotPasswordDto
{
    public string? Email { get; set; }
}

public class ResetPasswordDto
{
    public string? Email { get; set; }
    public string? NewPassword { get; set; }
    /// <summary>
    /// An int, so leading zeros are lost: a code typed as 012345 arrives as 12345.
    /// </summary>
    public int ResetCode { get; set; }
}

public class SendConfirmationEmailRequestDto
{
}

public class ConfirmEmailRequestDto
{
    public string? Email { get; set; }
    public string? Token { get; set; }
}

public class SendResetPasswordEmailRequestDto
{
}

public class ResetPasswordRequestDto
{
}
