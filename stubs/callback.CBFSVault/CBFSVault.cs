// Stand-in for the CBFS Vault library (not served here): the options class named like the namespace, and the vault's error.
namespace callback.CBFSVault;

/// <summary>The error the vault reports; Code is non-zero when a write handler refused a write.</summary>
public class CBFSVaultException : IOException
{
    public CBFSVaultException(string message, int code = 0) : base(message) => Code = code;
    public int Code { get; }
}

/// <summary>Holds the options enum that OpenVault takes.</summary>
public static class CBFSVault
{
    public enum CREATEOPTS { optNone = 0 }
}
