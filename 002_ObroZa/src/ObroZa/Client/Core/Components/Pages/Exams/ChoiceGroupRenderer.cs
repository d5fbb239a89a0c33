// The sequence numbers are the callers' fixed literals, passed through as Razor's generic-component helpers do.
#pragma warning disable ASP0006

using System.Linq.Expressions;
using Microsoft.AspNetCore.Components.Rendering;

namespace ObroZa.Client.Core.Components.Pages.Exams;

/// <summary>
/// Adds a BitChoiceGroup bound to a value, in the way @bind-Value does (Value, ValueChanged and
/// ValueExpression), with a default value, a template for each item's label and one for its body.
/// Each value comes after its own sequence number and is added in argument order.
/// </summary>
internal static class ChoiceGroupRenderer
{
    public static void BuildChoiceGroupWithDefault<TItem, TValue>(RenderTreeBuilder builder, int seq,
        int seqNameSelectors, BitChoiceGroupNameSelectors<TItem, TValue> nameSelectors,
        int seqItems, IEnumerable<TItem> items,
        int seqValue, TValue value,
        int seqDefaultValue, TValue defaultValue,
        int seqValueChanged, EventCallback<TValue> valueChanged,
        int seqValueExpression, Expression<Func<TValue>> valueExpression,
        int seqItemLabelTemplate, RenderFragment<TItem> itemLabelTemplate,
        int seqItemTemplate, RenderFragment<TItem> itemTemplate)
    {
        builder.OpenComponent<BitChoiceGroup<TItem, TValue>>(seq);
        builder.AddComponentParameter(seqNameSelectors, "NameSelectors", nameSelectors);
        builder.AddComponentParameter(seqItems, "Items", items);
        builder.AddComponentParameter(seqValue, "Value", value);
        builder.AddComponentParameter(seqDefaultValue, "DefaultValue", defaultValue);
        builder.AddComponentParameter(seqValueChanged, "ValueChanged", valueChanged);
        builder.AddComponentParameter(seqValueExpression, "ValueExpression", valueExpression);
        builder.AddComponentParameter(seqItemLabelTemplate, "ItemLabelTemplate", itemLabelTemplate);
        builder.AddComponentParameter(seqItemTemplate, "ItemTemplate", itemTemplate);
        builder.CloseComponent();
    }
}
