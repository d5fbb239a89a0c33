/*
 * Reports a validation outcome as an IsValid flag plus a code and message string.
 */
namespace ObroZa.Shared.Dtos
{
    public class ValidationResultDto
    {
        public bool IsValid { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
