/*
 * Saves and reads integer maps as ProductKeyValuePair rows tagged with a product id. Both methods
 * use one context, created in the constructor.
 */
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services;

public class DictionaryService
{
    private readonly ClientAppDbContext _context;

    public DictionaryService(IDbContextFactory<ClientAppDbContext> dbContextFactory)
    {
        _context = dbContextFactory.CreateDbContext();
    }

    public async Task SaveDictionaryAsync(Dictionary<int, int> dictionary, int productId)
    {
        // Every row from one call gets the same Id, so saving again for that id adds rows instead
        // of replacing them.
        var keyValuePairs = dictionary.Select(kvp => new ProductKeyValuePair
        {
            Key = kvp.Key,
            Value = kvp.Value,
            Id = productId
        }).ToList();

        _context.KeyValuePairs.AddRange(keyValuePairs);
        await _context.SaveChangesAsync();
    }

    public async Task<Dictionary<int, int>?> LoadDictionaryAsync(int id)
    {
        // Returns null, not an empty map, when no row carries the id.
        if (_context.KeyValuePairs.Any(kvp => kvp.Id == id))
        {
            // Two rows with the same Key under one id make ToDictionary throw.
            var keyValuePairs = _context.KeyValuePairs
            .Where(kvp => kvp.Id == id)
            .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            return keyValuePairs;
        }
        return null;
    }
}
