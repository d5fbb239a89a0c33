/*
 * Calls a sample endpoint whose address puts routeParameter into the path and queryStringParameter
 * into the query string, and returns the raw JSON.
 */
using System.Text.Json;

namespace ObroZa.Client.Core.Controllers;

public partial interface IMinimalApiController : IAppController
{
    [MethodAlias("api/minimal-api-sample/{routeParameter}{?queryStringParameter}")]
    Task<JsonElement> MinimalApiSample(string routeParameter, string queryStringParameter, CancellationToken cancellationToken = default);
}
