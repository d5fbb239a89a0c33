/*
 * Sign-up request pairing a Guid with a display name and an email.
 */
using System;

namespace ObroZa.Shared.Dtos.NopModels.RioAuth;

public class NopSignUpRequest
{
    public Guid NopGuid { get; set; }
    public string DisplayName { get; set; }
    public string Email { get; set; }
}
