/*
 * Builds the top of the course page directly on the Blazor RenderTreeBuilder instead of through
 * markup. A back icon and the product title are always emitted. Unless isOverviewHidden is set, an
 * overlay and an overview section are then nested inside the same open divs. Clickable rows and a
 * button call the component's handlers (SetContentTypeFilter, SetSortKey, ToggleDownloadedOnly,
 * RefreshContentAsync) through EventCallback, with this component as receiver. The rows come from
 * the component's tabLabels, footerLinks and resourceNames fields.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage : AppComponentBase, IDisposable
{
    /// <summary>
    /// Emits the course header: a back icon and the course title. When the overview is not hidden
    /// it also emits the overview, tab labels, footer link, resource list and refresh button. Every
    /// Open call is matched by a Close, so the tree stays balanced whether or not the overview
    /// branch runs.
    /// </summary>
    private void RenderCourseContent(RenderTreeBuilder __builder)
    {
        // This outer flex div, the course-header div and the plain div opened after the line break
        // all stay open until the three final CloseElement calls, so everything below nests inside
        // them.
        __builder.OpenElement(32, "div");
        __builder.AddAttribute(33, "style", "margin:5px;height:15px;display: flex;justify-content: space-between;");
        __builder.OpenElement(35, "div");
        __builder.AddAttribute(36, "class", "course-header");
        __builder.AddAttribute(37, "dir", "auto");
        __builder.OpenComponent<BitIcon>(39);
        __builder.AddComponentParameter(40, "IconName", BitIconName.ChromeBack);
        // Back is bound through EventCallback with this component as receiver, so the click is
        // routed through the component's own event handling.
        __builder.AddComponentParameter(41, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Back));
        __builder.AddComponentParameter(42, "class", "cursor-pointer");
        __builder.AddComponentParameter(43, "dir", "ltr");
        __builder.CloseComponent();
        __builder.AddMarkupContent(44, "<br />");
        __builder.OpenElement(45, "div");
        __builder.OpenElement(47, "div");
        __builder.AddAttribute(48, "style", "margin-top:10px;");
        __builder.OpenElement(50, "div");
        __builder.AddAttribute(51, "dir", "auto");
        __builder.AddAttribute(52, "class", "text-left font-size-cust p-3 col-12");
        // When Product is null, the title is null and adds no visible text instead of throwing.
        __builder.AddContent(54, Product?.ProductTitle);
        __builder.CloseElement();
        // These two calls close only the margin wrapper and the title div; the three enclosing
        // divs remain open.
        __builder.CloseElement();

        // While hidden, the overlay and the whole content section are left out of the tree.
        if (!isOverviewHidden)
        {
            // This empty overlay div has no content of its own; clicking it calls
            // ToggleShowHidden.
            __builder.OpenElement(55, "div");
            __builder.AddAttribute(56, "class", "course-overlay");
            __builder.AddAttribute(57, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleShowHidden));
            __builder.CloseElement();

            __builder.OpenElement(59, "section");
            __builder.AddAttribute(60, "class", "row");
            __builder.OpenComponent<BitText>(62);
            __builder.AddComponentParameter(63, "Class", "text-justify");
            __builder.AddComponentParameter(64, "Typography", (BitTypography?)BitTypography.H6);
            __builder.AddAttribute(65, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.AddContent(66, Localizer[LanguageKeys.CONTENTS_LIST_OVERVIEW]);
            }));
            __builder.CloseComponent();
            __builder.AddMarkupContent(67, "<hr />");

            __builder.OpenElement(68, "div");
            __builder.AddAttribute(69, "class", "col-12");

            __builder.OpenElement(71, "div");
            __builder.AddAttribute(72, "class", "col-lg-12 text-justify");
            __builder.OpenComponent<BitText>(74);
            __builder.AddComponentParameter(75, "Class", "font-size-cust");
            __builder.AddComponentParameter(76, "Typography", (BitTypography?)BitTypography.Subtitle1);
            __builder.AddAttribute(77, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.AddContent(78, Localizer[LanguageKeys.DOWNLOAD_COURSE]);
            }));
            __builder.CloseComponent();
            // Each label becomes one clickable row. Sequence numbers 79 to 83 are constants reused
            // on every iteration, as Blazor expects for loop content. Each lambda captures its own
            // iteration's item, so clicking the second row passes the second label to
            // SetContentTypeFilter.
            foreach (var item in tabLabels)
            {
                __builder.OpenElement(79, "div");
                __builder.AddAttribute(80, "class", "col-lg-12 cursor-pointer");
                __builder.AddAttribute(81, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { SetContentTypeFilter(item); }));
                __builder.AddContent(83, item);
                __builder.CloseElement();
            }
            __builder.CloseElement();

            __builder.AddMarkupContent(84, "<div class=\"spacer\"></div>");
            __builder.OpenElement(85, "div");
            __builder.AddAttribute(86, "class", "col-lg-12 text-justify");
            __builder.OpenComponent<BitText>(88);
            __builder.AddComponentParameter(89, "Class", "font-size-cust");
            __builder.AddComponentParameter(90, "Typography", (BitTypography?)BitTypography.Subtitle1);
            __builder.AddAttribute(91, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.AddContent(92, Localizer[LanguageKeys.COURSE_PAGE_FOOTER_TITLE]);
            }));
            __builder.CloseComponent();
            __builder.AddMarkupContent(93, "<br />");
            __builder.OpenElement(94, "div");
            __builder.AddAttribute(95, "class", "col-lg-12 cursor-pointer");
            __builder.AddAttribute(96, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDownloadedOnly));
            // Only the first footer link is shown. If footerLinks is empty this is null, and the
            // div renders with no text but still calls ToggleDownloadedOnly when clicked.
            __builder.AddContent(98, footerLinks.FirstOrDefault());
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(99, "<br />");

            __builder.OpenElement(100, "div");
            __builder.AddAttribute(101, "class", "col-lg-12 text-justify");
            __builder.OpenComponent<BitText>(103);
            __builder.AddComponentParameter(104, "Class", "font-size-cust");
            __builder.AddComponentParameter(105, "Typography", (BitTypography?)BitTypography.Subtitle1);
            __builder.AddAttribute(106, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.AddContent(107, Localizer[LanguageKeys.CONTENTS_LIST_WITH_THIS_COURSE]);
            }));
            __builder.CloseComponent();
            // This works like the tab-label loop: one clickable row per resource name, and each
            // row passes its own name to SetSortKey.
            foreach (var item in resourceNames)
            {
                __builder.OpenElement(108, "div");
                __builder.AddAttribute(109, "class", "col-lg-12 cursor-pointer");
                __builder.AddAttribute(110, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { SetSortKey(item); }));
                __builder.AddContent(112, item);
                __builder.CloseElement();
            }
            __builder.CloseElement();

            __builder.AddMarkupContent(113, "<div class=\"spacer\"></div>");
            __builder.OpenElement(114, "div");
            __builder.AddAttribute(115, "class", "col-lg-12 text-justify");
            __builder.OpenComponent<BitButton>(117);
            __builder.AddComponentParameter(118, "Variant", (BitVariant?)BitVariant.Text);
            // The button is wired to RefreshContentAsync. Its caption is fixed text, unlike the
            // headings above, which come from Localizer lookups.
            __builder.AddComponentParameter(119, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, RefreshContentAsync));
            __builder.AddAttribute(120, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.AddMarkupContent(121, "Clear Filters");
            }));
            __builder.CloseComponent();
            __builder.CloseElement();
            // Closes the col-12 div, then the section, both opened inside the overview branch.
            __builder.CloseElement();
            __builder.CloseElement();
        }

        // These close the div opened after the line break, then course-header, then the outer flex
        // div. They run whether or not the overview branch did, which keeps Open and Close calls
        // paired in both cases.
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
    }
}
