/*
 * Builds a routed Blazor page by hand-writing its render tree instead of using Razor markup.
 * Element names, attribute names, parameter names and markup snippets all come from
 * StringTable.Get by numeric key, and visible text goes through Localizer. The tree has a page
 * title, then an outer element holding a heading element and two sibling blocks built the same
 * way: an image, an H5 BitText, several Body1 BitText entries and, in the first block, a
 * BitButton. Each Open call is matched by a Close call.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ObroZa.Client.Core.Components.Pages;

/// <summary>
/// The page is reachable at this literal path; the route is not localized.
/// </summary>
[Route("/ObroZaTechnicalSupportPage")]
public class TechnicalSupportPage : AppComponentBase
{
    /// <summary>
    /// Every builder call carries a constant sequence number, 0 through 98, and none repeats.
    /// Blazor's diffing matches frames across renders by these numbers, so reusing a number or
    /// computing one at runtime would make it misalign updates.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The title text is passed as a child-content RenderFragment, so the localized string is
        // resolved each time the fragment renders.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.AddContent(2, Localizer[StringTable.Get(56331)]);
        }));
        builder.CloseComponent();
        // AddMarkupContent inserts its string as raw markup without HTML encoding. Only AddContent
        // calls encode their text.
        builder.AddMarkupContent(3, StringTable.Get(57061));

        // This outer element stays open until the second-to-last CloseElement, so both blocks
        // below become its children. Its attributes must be added before any child content, or the
        // builder rejects them.
        builder.OpenElement(4, StringTable.Get(57172));
        builder.AddAttribute(5, StringTable.Get(55308), StringTable.Get(57176));
        // With only a name and no value, AddAttribute emits a boolean attribute set to true.
        builder.AddAttribute(6, StringTable.Get(55773));

        builder.OpenElement(7, StringTable.Get(55617));
        builder.AddAttribute(8, StringTable.Get(55308), StringTable.Get(57003));
        builder.AddAttribute(9, StringTable.Get(55773));
        builder.AddContent(10, Localizer[StringTable.Get(55345)]);
        builder.CloseElement();
        builder.AddMarkupContent(11, StringTable.Get(55299));

        // This is the first block, and it closes at the CloseElement just before sequence 55.
        builder.OpenElement(12, StringTable.Get(57172));
        builder.AddAttribute(13, StringTable.Get(55308), StringTable.Get(55711));
        builder.AddAttribute(14, StringTable.Get(55773));

        // The image gets a single parameter, and no child content follows before it closes.
        builder.OpenComponent<BitImage>(15);
        builder.AddComponentParameter(16, StringTable.Get(57149), StringTable.Get(57121));
        builder.CloseComponent();
        builder.AddMarkupContent(17, StringTable.Get(56282));

        builder.OpenComponent<BitText>(18);
        builder.AddComponentParameter(19, StringTable.Get(56096), BitTypography.H5);
        builder.AddComponentParameter(20, StringTable.Get(56107), StringTable.Get(56093));
        // The lambda's childBuilder writes into the component's own fragment. Its sequence numbers
        // still continue the page-wide count so that each one stays unique.
        builder.AddAttribute(21, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.AddContent(22, Localizer[StringTable.Get(56424)]);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(23, StringTable.Get(57159));

        builder.OpenComponent<BitText>(24);
        builder.AddComponentParameter(25, StringTable.Get(56096), BitTypography.Body1);
        // The element opened inside this fragment must also close inside it, because each
        // RenderFragment has to leave its builder balanced.
        builder.AddAttribute(26, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.OpenElement(27, StringTable.Get(56404));
            childBuilder.AddAttribute(28, StringTable.Get(56766));
            childBuilder.AddContent(29, Localizer[StringTable.Get(56392)]);
            childBuilder.CloseElement();
            childBuilder.AddMarkupContent(30, StringTable.Get(56747));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(31, StringTable.Get(55511));

        builder.OpenComponent<BitText>(32);
        builder.AddComponentParameter(33, StringTable.Get(56096), BitTypography.Body1);
        builder.AddAttribute(34, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.OpenElement(35, StringTable.Get(56718));
            childBuilder.AddAttribute(36, StringTable.Get(56823));
            childBuilder.AddContent(37, Localizer[StringTable.Get(56638)]);
            childBuilder.CloseElement();
            childBuilder.AddMarkupContent(38, StringTable.Get(56814));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(39, StringTable.Get(56282));

        builder.OpenComponent<BitButton>(40);
        builder.AddComponentParameter(41, StringTable.Get(56881), StringTable.Get(56836));
        builder.AddComponentParameter(42, StringTable.Get(56956), StringTable.Get(56929));
        builder.AddComponentParameter(43, StringTable.Get(56107), StringTable.Get(56901));
        // The same localized entry feeds two different parameters here. `.Value` passes the plain
        // string rather than the localizer's result object.
        builder.AddComponentParameter(44, StringTable.Get(57224), Localizer[StringTable.Get(57230)].Value);
        builder.AddComponentParameter(45, StringTable.Get(57324), Localizer[StringTable.Get(57230)].Value);
        builder.AddAttribute(46, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.AddContent(47, Localizer[StringTable.Get(56589)]);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(48, StringTable.Get(56282));

        builder.OpenComponent<BitText>(49);
        builder.AddComponentParameter(50, StringTable.Get(56096), BitTypography.Body1);
        builder.AddAttribute(51, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.OpenElement(52, StringTable.Get(56686));
            childBuilder.AddAttribute(53, StringTable.Get(56656));
            childBuilder.AddContent(54, Localizer[StringTable.Get(56669)]);
            childBuilder.CloseElement();
        }));
        builder.CloseComponent();

        // Closes the first block. The outer element opened at sequence 4 stays open.
        builder.CloseElement();
        builder.AddMarkupContent(55, StringTable.Get(57206));

        // The second block mirrors the first: the same attribute keys, an image, an H5 heading and
        // Body1 texts, but no button.
        builder.OpenElement(56, StringTable.Get(57172));
        builder.AddAttribute(57, StringTable.Get(55308), StringTable.Get(55711));
        builder.AddAttribute(58, StringTable.Get(55773));

        builder.OpenComponent<BitImage>(59);
        builder.AddComponentParameter(60, StringTable.Get(57149), StringTable.Get(56470));
        builder.CloseComponent();
        builder.AddMarkupContent(61, StringTable.Get(56282));

        builder.OpenComponent<BitText>(62);
        builder.AddComponentParameter(63, StringTable.Get(56096), BitTypography.H5);
        builder.AddComponentParameter(64, StringTable.Get(56107), StringTable.Get(56093));
        builder.AddAttribute(65, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.AddContent(66, Localizer[StringTable.Get(53923)]);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(67, StringTable.Get(55570));

        builder.OpenComponent<BitText>(68);
        builder.AddComponentParameter(69, StringTable.Get(56096), BitTypography.Body1);
        builder.AddAttribute(70, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.AddContent(71, Localizer[StringTable.Get(53919)]);
            // This fixed string goes in through AddContent, so unlike markup content it is
            // HTML-encoded and sits between the localized text and the following element.
            childBuilder.AddContent(72, StringTable.Get(53818));
            childBuilder.OpenElement(73, StringTable.Get(53797));
            childBuilder.AddAttribute(74, StringTable.Get(53903));
            childBuilder.AddContent(75, Localizer[StringTable.Get(53957)]);
            childBuilder.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(76, StringTable.Get(56282));

        builder.OpenComponent<BitText>(77);
        builder.AddComponentParameter(78, StringTable.Get(56096), BitTypography.Body1);
        // The lambda is static because it uses only StringTable and no instance member such as
        // Localizer, so it captures nothing from the page.
        builder.AddAttribute(79, StringTable.Get(55547), new RenderFragment(static childBuilder =>
        {
            childBuilder.AddMarkupContent(80, StringTable.Get(53532));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(81, StringTable.Get(56282));

        builder.OpenComponent<BitText>(82);
        builder.AddComponentParameter(83, StringTable.Get(56096), BitTypography.Body1);
        builder.AddAttribute(84, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.OpenElement(85, StringTable.Get(53886));
            childBuilder.AddAttribute(86, StringTable.Get(54063));
            childBuilder.AddContent(87, Localizer[StringTable.Get(53852)]);
            childBuilder.CloseElement();
            childBuilder.AddMarkupContent(88, StringTable.Get(54194));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(89, StringTable.Get(56352));

        builder.OpenComponent<BitText>(90);
        builder.AddComponentParameter(91, StringTable.Get(56096), BitTypography.Body1);
        builder.AddAttribute(92, StringTable.Get(55547), new RenderFragment(childBuilder =>
        {
            childBuilder.OpenElement(93, StringTable.Get(53389));
            childBuilder.AddAttribute(94, StringTable.Get(53551));
            childBuilder.AddContent(95, Localizer[StringTable.Get(53270)]);
            childBuilder.CloseElement();
            childBuilder.AddMarkupContent(96, StringTable.Get(53654));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(97, StringTable.Get(56516));

        // The first CloseElement ends the second block and the second ends the outer element from
        // sequence 4. Removing either would leave the tree unbalanced.
        builder.CloseElement();
        builder.CloseElement();
        // Trailing raw markup goes after everything is closed, at the top level of the page.
        builder.AddMarkupContent(98, StringTable.Get(56556));
    }
}
