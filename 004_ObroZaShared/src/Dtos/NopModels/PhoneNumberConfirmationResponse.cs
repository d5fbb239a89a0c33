/*
 * Response shapes using lowercase and snake_case names: a success flag, optional message, an HTML
 * section named for update, and customer identifiers.
 */
using System;

namespace ObroZa.Shared.Dtos.NopModels;
public class UpdateSection
{
    public string name { get; set; }
    public string html { get; set; }
}

public class PhoneNumberConfirmationResponse
{
    public bool success { get; set; }
    public string? message { get; set; }
    public UpdateSection update_section { get; set; }
    public int customerid { get; set; }
    public Guid customerguid { get; set; }
}
