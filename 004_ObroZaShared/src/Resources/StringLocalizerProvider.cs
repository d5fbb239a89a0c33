using System;
using System.Reflection;
using Microsoft.Extensions.Localization;
using ObroZa.Shared.Attributes;


namespace ObroZa.Shared.Resources;


/// <summary>
/// Utility punto di accesso statico per creare un <see cref="IStringLocalizer"/>
/// valido per il tipo di risorsa dichiarato (tramite <see cref="DtoResourceTypeAttribute"/>).
/// </summary>
public static class StringLocalizerProvider
{
    /// <summary>
    /// Resolves the localizer for a record type from its DtoResourceTypeAttribute, so each record
    /// reads its own resource set.
    /// </summary>
    public static IStringLocalizer ProvideLocalizer(Type dtoType, IStringLocalizerFactory factory)
    {
        // Types without the attribute fall back to AppStrings rather than failing.
        var resType = dtoType.GetCustomAttribute<DtoResourceTypeAttribute>()?.ResourceType
                       ?? typeof(AppStrings);   // default
        return factory.Create(resType);
    }
}
