/*
 * Declares the widget component's parameters: the required widget to show and a single-row flag
 * whose Changed callback allows Blazor two-way binding through @bind-IsSingleRow.
 */
using Microsoft.AspNetCore.Components;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos.Widget;
using Serenity;
using Serenity.Services;

namespace ObroZa.Client.Core.Components.Elements
{
    public partial class WidgetElement
    {
        [Parameter] public required WidgetDto Widget { get; set; }
        [Parameter] public bool IsSingleRow { get; set; } = false;
        [Parameter] public EventCallback<bool> IsSingleRowChanged { get; set; }
    }
}
