/*
 * Attaches an optional label string to a method, read back through Label.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.Method)]
class MethodLabelAttribute : Attribute
{
    private readonly string _label;

    public MethodLabelAttribute(string? label = null)
    {
        // Without an argument, Label returns null despite its non-nullable type.
        this._label = label!;
    }

    public string Label
    {
        get { return this._label; }
    }
}
