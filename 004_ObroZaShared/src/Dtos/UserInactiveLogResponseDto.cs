/*
 * Pairs an int EntityId with an Error string.
 */
namespace ObroZa.Shared.Dtos
{
    public class UserInactiveLogResponseDto
    {
        public int EntityId { get; set; }
        public string Error { get; set; }
    }
}
