/*
 * Updates the course completion percentage for an id with a token, and returns a Serenity
 * SaveResponse.
 */
using ObroZa.Client.Core.Services.Contracts.NopContracts;
using Serenity.Services;

namespace ObroZa.Client.Core.Services.Contracts.NopContracts;

public interface INopServices
{
    Task<SaveResponse> UpdateCoursePercetage(string token,Double percent, long id);
}
