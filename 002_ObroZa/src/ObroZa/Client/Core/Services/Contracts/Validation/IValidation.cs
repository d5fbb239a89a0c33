/*
 * Declares a single validation check that returns its result asynchronously.
 */
using ObroZa.Shared.Dtos;
namespace ObroZa.Client.Core.Services.Contracts.Validation;

public interface IValidation
{
    Task<ValidationResultDto> ValidateAsync();
}
