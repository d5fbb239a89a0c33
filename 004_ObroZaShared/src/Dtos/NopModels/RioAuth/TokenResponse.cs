/*
 * Token text, wrapped in an outer response that puts a success flag beside it.
 */
namespace ObroZa.Shared.Dtos.NopModels.RioAuth;
public class GenerateTokenResponse
{
    public string Token { get; set; }
}

public class TokenResponse
{
    public bool Success { get; set; }
    public GenerateTokenResponse Token { get; set; }
}
