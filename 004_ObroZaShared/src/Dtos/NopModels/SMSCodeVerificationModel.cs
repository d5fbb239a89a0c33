/*
 * Form state for checking a texted code: the phone number and country, the entered code, the
 * customer id, the form action name and a resend wait.
 */
namespace ObroZa.Shared.Dtos.NopModels;
public class SMSCodeVerificationModel
{
    public string PhoneNumber { get; set; }
    public string SelectedCountryTwoLetterIsoCode { get; set; }
    public string Code { get; set; }
    /// <summary>
    /// Seconds to wait before another code may be requested.
    /// </summary>
    public int WaitingTimeForNextResendCodeRequestInSeconds { get; set; }
    public int CustomerId { get; set; }
    public string FormActionName { get; set; }
}
