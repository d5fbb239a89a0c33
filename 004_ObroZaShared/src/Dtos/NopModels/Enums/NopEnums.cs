namespace ObroZa.Shared.Dtos.NopModels.Enums;

public enum CredentialType
{
    /// <summary>
    /// Numeric values follow declaration order, PhoneNumber 0 and Email 1; reordering changes them.
    /// </summary>
    PhoneNumber,
    Email
}

public enum PasswordType
{
    OTP,
    Password
}
