// Stand-in for Microsoft.AspNetCore.Components.WebView.Wpf (not served here): RootComponent and its collection, plain data holders.
using System.Collections.ObjectModel;

namespace Microsoft.AspNetCore.Components.WebView.Wpf;

/// <summary>Describes a Razor component to place in the host page at <see cref="Selector"/>.</summary>
public class RootComponent
{
    /// <summary>CSS selector of the element the component would replace, e.g. "#app".</summary>
    public string? Selector { get; set; }

    /// <summary>The component type.</summary>
    public Type? ComponentType { get; set; }

    /// <summary>Parameters passed to the component.</summary>
    public IDictionary<string, object?>? Parameters { get; set; }
}

/// <summary>The root components of a <see cref="BlazorWebView"/>.</summary>
public class RootComponentsCollection : ObservableCollection<RootComponent>
{
}
