/*
 * Attaches a fixed name string to an interface, readable afterwards through Name.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.Interface)]
class InterfaceNameAttribute : Attribute
{
    private readonly string _name;

    public InterfaceNameAttribute(string name)
    {
        this._name = name;
    }

    public string Name
    {
        get { return this._name; }
    }
}
