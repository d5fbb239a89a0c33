/*
 * Attaches an optional alias string to a method, read back through Alias.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.Method)]
class MethodAliasAttribute : Attribute
{
    private readonly string _alias;

    public MethodAliasAttribute(string? alias = null)
    {
        // Without an argument, Alias returns null despite its non-nullable type.
        this._alias = alias!;
    }

    public string Alias
    {
        get { return this._alias; }
    }
}
