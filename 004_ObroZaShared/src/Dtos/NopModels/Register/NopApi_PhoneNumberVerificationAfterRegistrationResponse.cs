/*
 * Response echoing the request's customer, country and phone fields, adding a success flag, a
 * message, a form action name and a resend wait.
 */
namespace ObroZa.Shared.Dtos.NopModels.Register;
public class NopApi_PhoneNumberVerificationAfterRegistrationResponse
{
    public bool success { get; set; }
    public string message { get; set; }
    public int customerid { get; set; }
    public string selectedcountrytwoletterisocode { get; set; }
    public string phonenumber { get; set; }
    /// <summary>
    /// Whole seconds before another code may be requested.
    /// </summary>
    public int waitingtimefornextresendcoderequestinseconds { get; set; }
    public string formactionname { get; set; }
}
