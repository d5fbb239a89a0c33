/*
 * Pairs an entity identifier string with a free-text log string; both default to null.
 */
namespace ObroZa.Shared.Dtos;
#nullable disable
public class ActivationRetriveDto
{
    public string EntityId { get; set; }
    public string Log { get; set; }
}
