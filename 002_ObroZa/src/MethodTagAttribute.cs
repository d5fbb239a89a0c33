/*
 * Attaches an optional tag string to a method, read back through Tag.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.Method)]
class MethodTagAttribute : Attribute
{
    private readonly string _tag;

    public MethodTagAttribute(string? tag = null)
    {
        // Without an argument, Tag returns null despite its non-nullable type.
        this._tag = tag!;
    }

    public string Tag
    {
        get { return this._tag; }
    }
}
