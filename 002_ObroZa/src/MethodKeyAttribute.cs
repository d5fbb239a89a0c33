/*
 * Attaches an optional key string to a method, read back through Key.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.Method)]
class MethodKeyAttribute : Attribute
{
    private readonly string _key;

    public MethodKeyAttribute(string? key = null)
    {
        // The ! only silences the nullable warning, so Key can be null.
        this._key = key!;
    }

    public string Key
    {
        get { return this._key; }
    }
}
