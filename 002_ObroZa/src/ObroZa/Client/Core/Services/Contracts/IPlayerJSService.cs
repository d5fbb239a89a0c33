/*
 * Builds a player URL string from a content item and its product.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IPlayerJSService
{
    Task<string> GetUrl(RioContentDto contentDto, EvtaBexDto productDto);
}
