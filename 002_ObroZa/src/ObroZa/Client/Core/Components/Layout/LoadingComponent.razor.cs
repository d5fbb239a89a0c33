/*
 * Renders a div whose text is the Color parameter, which defaults to "primary". SetParametersAsync
 * assigns Color itself and passes the remaining parameters to the base implementation, which then
 * renders through BuildRenderTree.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Diagnostics.CodeAnalysis;

namespace ObroZa.Client.Core.Components.Layout;

#pragma warning disable BL0006 // Do not use RenderTree types.
public class LoadingComponent : ComponentBase
{
    [Parameter] public string Color { get; set; } = "primary";

    /// <summary>
    /// This specialized variation of SetParametersAsync takes the `Color` parameter directly
    /// and removes it from the provided ParameterView before passing the rest on.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public override Task SetParametersAsync(ParameterView parameters)
    {
        // The parameters are copied into a mutable dictionary so Color can be taken out before the
        // rest are rebuilt into a new ParameterView.
        var parametersDictionary = parameters.ToDictionary() as Dictionary<string, object?>;

        foreach (var parameter in parametersDictionary!)
        {
            switch (parameter.Key)
            {
                case nameof(Color):
                    // A null value sets Color to null instead of keeping "primary".
                    Color = parameter.Value is not null ? (string)parameter.Value : default;
                    parametersDictionary.Remove(parameter.Key);
                    break;
            }
        }

        return base.SetParametersAsync(ParameterView.FromDictionary(parametersDictionary!));
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Each call uses fixed sequence numbers, 0 through 5, so the renderer can diff successive
        // renders.
        builder.OpenElement(0, "div");
        builder.AddMarkupContent(1, "");
        builder.AddContent(2, Color);
        builder.AddMarkupContent(3, "");
        builder.CloseElement();
        builder.AddMarkupContent(4, "");
        builder.AddMarkupContent(5, "");
    }
}
