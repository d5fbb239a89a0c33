/*
 * Attaches an optional route string to a method, read back through Route.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.Method)]
class MethodRouteAttribute : Attribute
{
    private readonly string _route;

    public MethodRouteAttribute(string? route = null)
    {
        // The ! only silences the nullable warning, so Route can be null.
        this._route = route!;
    }

    public string Route
    {
        get { return this._route; }
    }
}
