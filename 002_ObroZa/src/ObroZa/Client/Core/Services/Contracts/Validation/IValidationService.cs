/*
 * Holds the subscribed product, the content and the content information, and returns a list of
 * validation results for a file path.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services.Contracts.Validation;

public interface IValidationService
{
    EvtaBexDto SubscribedProduct { get; set; }
    RioContentDto SubscribedContent { get; set; }
    RioContentInfoDto ContentInformation { get; set; }

    Task<List<ValidationResultDto>> ValidateAllAsync(string filePath);
}
