/*
 * Data shapes for phone-number confirmation: a confirmed customer with split calling code and
 * number, basic customer account info, and the number plus two-letter country code that a user
 * submits.
 */
using System;

namespace ObroZa.Shared.Dtos.NopModels;

public class ConfirmedCustomerAndPhoneNumber
{
    public int CustomerId { get; set; }
    public Guid CustomerGuid { get; set; }
    public string CallingCode { get; set; }
    public string PhoneNumber { get; set; }

    /// <summary>
    /// Concatenates with no separator, so calling code "+44" and number "7000" give "+447000"; a
    /// null part becomes empty text.
    /// </summary>
    public string PhoneNumberWithCallingCode => $"{CallingCode}{PhoneNumber}";
}

public class NopCustomerInfo
{
    public int Id { get; set; }
    public string CustomerGuid { get; set; }
    public string Username { get; set; }
    public string Email { get; set; }
}

public class PhoneNumberConfirmationModel
{
    public string PhoneNumber { get; set; }
    public string SelectedCountryTwoLetterIsoCode { get; set; }
}
