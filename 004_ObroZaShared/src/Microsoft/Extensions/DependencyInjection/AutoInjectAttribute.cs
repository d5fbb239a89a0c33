using System;

namespace Microsoft.Extensions.DependencyInjection;
/// <summary>
/// Prosleduje se klasi kao specifikacija o tome da je svojstva potrebno automatski inicijalizovati
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
public sealed class AutoInjectAttribute : Attribute
{
    /// <summary>
    /// Konstruktor klase
    /// </summary>
    public AutoInjectAttribute() { }
}
