/*
 * Sign-in form state covering both one-time-code and password logins. The credential, its type and
 * the country fields say who is signing in. PasswordType says whether the secret is an OTP or a
 * password.
 */
using ObroZa.Shared.Dtos.NopModels.Enums;

namespace ObroZa.Shared.Dtos.NopModels;

public class SignInModel
{
    public string Password { get; set; }
    public string OTP { get; set; }

    public bool RememberMe { get; set; } = false;

    public bool DisplayCaptcha { get; set; }

    public CredentialType CredentialType { get; set; }

    public string Credential { get; set; }

    public string SelectedCountryTwoLetterIsoCode { get; set; }

    public bool LoginWithOTPEnabled { get; set; }

    /// <summary>
    /// The property initializer runs before either constructor body, so the parameterless
    /// constructor keeps OTP.
    /// </summary>
    public PasswordType PasswordType { get; set; } = PasswordType.OTP;

    public int WaitingTimeForNextResendCodeRequestInSeconds { get; set; }

    public string CountryCallingCode { get; set; }

    public bool RegisterMode { get; set; }

    /// <summary>
    /// The default state is a phone-number sign-in by one-time code, with no captcha, no resend
    /// wait and register mode off.
    /// </summary>
    public SignInModel()
    {
        LoginWithOTPEnabled = false;
        DisplayCaptcha = false;
        LoginWithOTPEnabled = false;
        CredentialType = CredentialType.PhoneNumber;
        WaitingTimeForNextResendCodeRequestInSeconds = 0;
        RegisterMode = false;
    }

    /// <summary>
    /// Sets up an email-and-password sign-in by choosing the Email credential type and overriding
    /// the OTP initializer with Password.
    /// </summary>
    public SignInModel(bool withPassword)
    {
        CredentialType = CredentialType.Email;
        LoginWithOTPEnabled = false;
        DisplayCaptcha = false;
        PasswordType= PasswordType.Password;
        WaitingTimeForNextResendCodeRequestInSeconds = 0;
        RegisterMode = false;
    }
}
