/*
 * Request carrying a customer id, two-letter country code and phone number for verification after
 * registration.
 */
namespace ObroZa.Shared.Dtos.NopModels.Register;
public class NopApi_PhoneNumberVerificationAfterRegistrationRequest
{
    public int customerid { get; set; }
    public string selectedcountrytwoletterisocode { get; set; }
    public string phonenumber { get; set; }
}
