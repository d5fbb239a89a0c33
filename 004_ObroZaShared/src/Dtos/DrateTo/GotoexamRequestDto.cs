/*
 * Holds a single boolean request option that defaults to true when omitted.
 */
namespace ObroZa.Shared.Dtos.DrateTo
{
    public class GotoexamRequestDto
    {
        public bool IsActiveOnly { get; set; } = true;
    }
}
