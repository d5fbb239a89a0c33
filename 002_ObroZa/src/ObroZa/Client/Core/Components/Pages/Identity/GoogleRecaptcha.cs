/*
 * Renders fixed markup around two elements. The first element carries an attribute whose value
 * ends with the current UI culture's language code, plus two attributes with no value. The second
 * element takes one attribute value from configuration.
 */
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.JSInterop;
using System.Globalization;

namespace ObroZa.Client.Core.Components.Pages.Identity
{
    public class GoogleRecaptcha : AppComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, StringTable.juv(66975));

            builder.OpenElement(1, StringTable.juv(72048));
            // The language code is read again on every render. For example, under culture fr-FR
            // the value ends in fr.
            builder.AddAttribute(2, StringTable.juv(72407), StringTable.juv(72411) + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
            builder.AddAttribute(3, StringTable.juv(71747));
            builder.AddAttribute(4, StringTable.juv(66900));
            builder.CloseElement();

            builder.AddMarkupContent(5, StringTable.juv(72105));

            builder.OpenElement(6, StringTable.juv(66847));
            builder.AddAttribute(7, StringTable.juv(71962), StringTable.juv(71965));
            // GetValue returns null when the configuration key is absent.
            builder.AddAttribute(8, StringTable.juv(72435), Configuration.GetValue<string>(StringTable.juv(72416)));
            builder.CloseElement();
        }
    }
}
