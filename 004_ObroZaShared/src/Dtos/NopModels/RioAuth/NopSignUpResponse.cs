/*
 * Sign-up result carrying a single integer entity id.
 */
namespace ObroZa.Shared.Dtos.NopModels.RioAuth;
public class NopSignUpResponse
{
    public int EntityId { get; set; }
}
