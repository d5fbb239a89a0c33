namespace ObroZa.Shared.Dtos.NopModels.Register;

/// <summary>
/// No members: it serializes as {} and incoming fields are ignored.
/// </summary>
public class NopApi_RegisterRequest
{
}

public class NopApi_RegisterResponse
{
}

public class NopApi_SubmitSMSCodeVerificationRequest
{
}

public class NopApi_SubmitSMSCodeVerificationResponse
{
}
