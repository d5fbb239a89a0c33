namespace ObroZa.Client.Core;

/// <summary>
/// Storage keys the Core reads and writes.
/// </summary>
public static class LocalStorageConstant
{
    public const string LastTokenTime = "lastTokenTime";
}

/// <summary>
/// Names whose nameof is used as a storage key.
/// </summary>
public static class NavNames
{
    public const string UserId = nameof(UserId);
}
