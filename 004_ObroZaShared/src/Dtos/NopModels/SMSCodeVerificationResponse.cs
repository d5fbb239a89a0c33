/*
 * Code-check result with a success flag, a message, an HTML section to update, and the customer's
 * id and Guid.
 */
using System;

namespace ObroZa.Shared.Dtos.NopModels;

public class SMSCodeVerificationResponse
{
    public bool success { get; set; }
    public string message { get; set; }
    public UpdateSection update_section { get; set; }
    public int customerid { get; set; }
    public Guid customerguid { get; set; }
}
