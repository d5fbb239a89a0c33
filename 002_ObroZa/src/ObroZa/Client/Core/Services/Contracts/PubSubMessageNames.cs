namespace ObroZa.Client.Core.Services.Contracts;

/// <summary>
/// Topics published through IPubSubService; every topic name is its own constant name.
/// </summary>
public static class PubSubMessageNames
{
    /// <summary>
    /// A content's progress changed, so the catalog is to be read again.
    /// </summary>
    public const string UpdateCatalog = nameof(UpdateCatalog);
}
