namespace ObroZa.Shared.Dtos.Identity;

/// <summary>
/// A record, so instances with equal values compare equal; the setters still allow changes after
/// creation.
/// </summary>
public record SignUpRequestDto
{
    public string? DisplayName { get; set; }
    public string? CountryCode { get; set; }
    public string? MobileNumber { get; set; }
    public string? Email { get; set; }
}

public class SignUpRequest
{
}

public class SubmitOtpRequestDto
{
}

public class SubmitOtpResponseDto
{
}

public class SubmitOtpSignUpRequestDto
{
    public string? Id { get; set; }
    public string? EmailOtp { get; set; }
    public string? MobileOtp { get; set; }
}

public class ResendConfirmationOtpResponseDto
{
    public bool IsSuccess { get; set; }
    public string? Message { get; set; }
}
