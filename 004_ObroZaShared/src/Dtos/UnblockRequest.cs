/*
 * Adds an int ActivationId to the inherited device fields.
 */
namespace ObroZa.Shared.Dtos
{
    public class UnblockRequest : SerialkeyRegisterDto
    {
        public int ActivationId { get; set; }
    }
}
