/*
 * Request body holding only the Guid that a token is generated for.
 */
using System;

namespace ObroZa.Shared.Dtos.NopModels.RioAuth;

public class GenerateTokenRequest
{
    public Guid NopGuid { get; set; }
}
