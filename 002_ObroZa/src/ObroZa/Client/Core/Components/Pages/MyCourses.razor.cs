/*
 * Renders a course listing page with five parts: a row of removable filter chips, a toolbar with a
 * filter-panel toggle and a reload button, an optional filter panel of chip groups, a grid with
 * one ProductCard per entry in products, and a loading overlay and error dialog. The constructor
 * fills every collection the render enumerates, so the first render works before any data arrives.
 * Each click goes to one of the component's handlers, and the next build of the tree shows
 * whatever those handlers have changed in the fields. OnUserStatusChanged updates one product in
 * place, matched by its serial key.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ObroZa.Client.Core.Components.Pages.Home;
using ObroZa.Shared.Resources;

namespace ObroZa.Client.Core.Components.Pages;

public partial class MyCourses : AppComponentBase
{
    /// <summary>
    /// All collections start empty rather than null, so the first render can enumerate tags,
    /// tenantNames, deviceStateOptions, featureOptions, sortOptions and products before any data
    /// arrives.
    /// </summary>
    public MyCourses()
    {
        // tags holds the active filter labels; each entry becomes one chip in the top row, so an
        // empty list means the row shows only the toolbar.
        tags = [];
        // selectedPublishers, selectedDeviceStates and selectedFeatures are not read while
        // rendering; they start empty, so the page opens with nothing selected in any panel group.
        selectedPublishers = [];
        selectedDeviceStates = [];
        selectedFeatures = [];
        // tenantNames feeds the publisher section of the filter panel; while it stays empty, that
        // section shows only its heading.
        tenantNames = [];
        // These localized labels are the fixed chip texts for the device and state group; each one
        // is passed back to SelectDeviceState exactly as shown here.
        deviceStateOptions = [AppStrings.ThisDevice, AppStrings.OtherDevice, AppStrings.Deregistered, AppStrings.Expired];
        // With a single entry, the feature section of the panel always shows exactly one chip.
        featureOptions = [AppStrings.IsLive];
        // The sort chips pass their label to SelectSortOrder, so renaming or reordering these
        // strings changes what SelectSortOrder receives and the order the chips appear in.
        sortOptions = [AppStrings.ActivatedLatest, AppStrings.ActivatedOldest, AppStrings.ExpiryLatest, AppStrings.ExpiryOldest, AppStrings.Publisher];
        // products starts empty, so the grid renders with no cards until it is filled.
        // OnUserStatusChanged also searches this list.
        products = [];
        tmu = [];
        tls = new();
        // tmw and its Author are created up front because every ProductCard receives tmw.Author.
        // If tmw were null, rendering the first card would throw.
        tmw = new()
        {
            Author = new()
            {
                Avatar = StringTable.juv(36326)
            }
        };
    }

    /// <summary>
    /// Rebuilds the whole tree on every render from the current field values. The sequence numbers
    /// are fixed literals for each call site, which Blazor's diff uses to match frames between
    /// renders, so they must stay constant and unique per call site rather than per item.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, StringTable.juv(47356));
        __builder.AddAttribute(1, StringTable.juv(47334), StringTable.juv(47185));
        __builder.AddAttribute(2, StringTable.juv(47176));
        __builder.OpenElement(3, StringTable.juv(47524));
        __builder.AddAttribute(4, StringTable.juv(47334), StringTable.juv(47590));
        __builder.AddAttribute(5, StringTable.juv(47176));
        __builder.OpenElement(6, StringTable.juv(47356));
        __builder.AddAttribute(7, StringTable.juv(47334), StringTable.juv(47552));
        __builder.AddAttribute(8, StringTable.juv(47176));
        // Each selected entry in tags renders as a removable chip with an icon; clicking the chip
        // hands that entry to RemoveFilter.
        foreach (var item in tags)
        {
            __builder.OpenElement(9, StringTable.juv(47356));
            __builder.AddAttribute(10, StringTable.juv(47334), StringTable.juv(47418));
            // The foreach variable is a fresh variable on each pass, so each chip's lambda
            // captures its own label, and a click removes that chip's entry rather than the last
            // one. Passing this as the receiver routes the event through this component, which is
            // what normally triggers a re-render after the handler runs.
            __builder.AddAttribute<MouseEventArgs>(11, StringTable.juv(47382), EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveFilter(item)));
            __builder.AddAttribute(12, StringTable.juv(47176));
            // AddContent with a string adds it as encoded text, so a label containing markup
            // characters shows literally. The AddMarkupContent call after it inserts its fixed
            // string as raw markup.
            __builder.AddContent(13, item);
            __builder.AddMarkupContent(14, StringTable.juv(47369));
            __builder.OpenComponent<BitIcon>(15);
            __builder.AddComponentParameter(16, StringTable.juv(47435), StringTable.juv(48817));
            __builder.AddComponentParameter(17, StringTable.juv(48679), StringTable.juv(48661));
            __builder.CloseComponent();
            __builder.CloseElement();
        }
        // This wrapper holds the two toolbar buttons and, when open, the filter panel, so the
        // panel renders inside the toolbar area.
        __builder.OpenElement(18, StringTable.juv(47356));
        __builder.AddAttribute(19, StringTable.juv(47176));
        __builder.OpenElement(20, StringTable.juv(47356));
        __builder.AddAttribute(21, StringTable.juv(47334), StringTable.juv(48653));
        __builder.AddAttribute(22, StringTable.juv(47176));
        __builder.OpenComponent<BitButton>(23);
        // A new BitButtonClassStyles is created on every render. Blazor treats a parameter of this
        // kind as possibly changed, so the button re-renders each time this component does.
        __builder.AddComponentParameter(24, StringTable.juv(48741), new BitButtonClassStyles { Root = StringTable.juv(48749), Icon = StringTable.juv(48735) });
        __builder.AddComponentParameter(25, StringTable.juv(48679), StringTable.juv(49078));
        __builder.AddComponentParameter(26, StringTable.juv(49085), EventCallback.Factory.Create<MouseEventArgs>(this, ToggleFilterPanel));
        // The button label is passed as a child-content fragment, and the cast turns the localized
        // result into plain text.
        __builder.AddAttribute(27, StringTable.juv(49061), (RenderFragment)(__builder2 => __builder2.AddContent(28, (string)Localizer[StringTable.juv(36147)])));
        __builder.CloseComponent();
        __builder.AddMarkupContent(29, StringTable.juv(49042));
        __builder.OpenComponent<BitButton>(30);
        __builder.AddComponentParameter(31, StringTable.juv(48741), new BitButtonClassStyles { Root = StringTable.juv(48749), Icon = StringTable.juv(48735) });
        __builder.AddComponentParameter(32, StringTable.juv(48679), StringTable.juv(49035));
        // The reload button only calls ReloadCourses; any loading state or progress it shows comes
        // through the isLoading and progress fields read further down.
        __builder.AddComponentParameter(33, StringTable.juv(49085), EventCallback.Factory.Create<MouseEventArgs>(this, () => ReloadCourses()));
        __builder.AddAttribute(34, StringTable.juv(49061), (RenderFragment)(__builder2 => __builder2.AddContent(35, (string)Localizer[StringTable.juv(36139)])));
        __builder.CloseComponent();
        __builder.CloseElement();
        // The overlay and the filter panel exist in the tree only while isFilterPanelOpen is true;
        // when it is false, nothing below is rendered or wired.
        if (isFilterPanelOpen)
        {
            // The backdrop element has no content; its only job is to catch clicks outside the
            // panel.
            __builder.OpenElement(36, StringTable.juv(47356));
            __builder.AddAttribute(37, StringTable.juv(47334), StringTable.juv(48437));
            // The backdrop uses the same ToggleFilterPanel handler as the first button, so clicking
            // outside the panel has the same effect as pressing that button.
            __builder.AddAttribute<MouseEventArgs>(38, StringTable.juv(47382), EventCallback.Factory.Create<MouseEventArgs>(this, ToggleFilterPanel));
            __builder.AddAttribute(39, StringTable.juv(47176));
            __builder.CloseElement();
            // The panel is built as a heading followed by one container. That container holds four
            // sections, each with a subtitle and a chip loop, separated by fixed markup.
            __builder.OpenElement(40, StringTable.juv(47524));
            __builder.AddAttribute(41, StringTable.juv(47334), StringTable.juv(49130));
            __builder.AddAttribute(42, StringTable.juv(47176));
            __builder.OpenComponent<BitText>(43);
            __builder.AddComponentParameter(44, StringTable.juv(47435), StringTable.juv(48141));
            __builder.AddComponentParameter(45, StringTable.juv(48547), (BitTypography?)BitTypography.H6);
            __builder.AddAttribute(46, StringTable.juv(49061), (RenderFragment)(__builder2 => __builder2.AddContent(47, (string)Localizer[StringTable.juv(36115)])));
            __builder.CloseComponent();
            __builder.AddMarkupContent(48, StringTable.juv(48923));
            __builder.OpenElement(49, StringTable.juv(47356));
            __builder.AddAttribute(50, StringTable.juv(47334), StringTable.juv(48358));
            __builder.AddAttribute(51, StringTable.juv(47176));
            __builder.OpenElement(52, StringTable.juv(47356));
            __builder.AddAttribute(53, StringTable.juv(47334), StringTable.juv(48276));
            __builder.AddAttribute(54, StringTable.juv(47176));
            __builder.OpenComponent<BitText>(55);
            __builder.AddComponentParameter(56, StringTable.juv(47435), StringTable.juv(48429));
            __builder.AddComponentParameter(57, StringTable.juv(48547), (BitTypography?)BitTypography.Subtitle1);
            __builder.AddAttribute(58, StringTable.juv(49061), (RenderFragment)(__builder2 => __builder2.AddContent(59, (string)Localizer[StringTable.juv(36215)])));
            __builder.CloseComponent();
            // tenantNames, deviceStateOptions, featureOptions and sortOptions each fill one section
            // of the panel. An empty collection leaves its heading with no chips under it.
            foreach (var item in tenantNames)
            {
                __builder.OpenElement(60, StringTable.juv(47356));
                __builder.AddAttribute(61, StringTable.juv(47334), StringTable.juv(48456));
                // Each publisher chip passes its own name to SelectPublisher. If tenantNames
                // contains the same name twice, two identical chips appear and both send the same
                // value.
                __builder.AddAttribute<MouseEventArgs>(62, StringTable.juv(47382), EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectPublisher(item)));
                __builder.AddAttribute(63, StringTable.juv(47176));
                __builder.AddContent(64, item);
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(65, StringTable.juv(45755));
            __builder.OpenElement(66, StringTable.juv(47356));
            __builder.AddAttribute(67, StringTable.juv(47334), StringTable.juv(48276));
            __builder.AddAttribute(68, StringTable.juv(47176));
            __builder.OpenComponent<BitText>(69);
            __builder.AddComponentParameter(70, StringTable.juv(47435), StringTable.juv(48429));
            __builder.AddComponentParameter(71, StringTable.juv(48547), (BitTypography?)BitTypography.Subtitle1);
            __builder.AddAttribute(72, StringTable.juv(49061), (RenderFragment)(__builder2 => __builder2.AddContent(73, (string)Localizer[StringTable.juv(36193)])));
            __builder.CloseComponent();
            foreach (var item in deviceStateOptions)
            {
                __builder.OpenElement(74, StringTable.juv(47356));
                __builder.AddAttribute(75, StringTable.juv(47334), StringTable.juv(48456));
                __builder.AddAttribute<MouseEventArgs>(76, StringTable.juv(47382), EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectDeviceState(item)));
                __builder.AddAttribute(77, StringTable.juv(47176));
                __builder.AddContent(78, item);
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(79, StringTable.juv(45722));
            __builder.OpenElement(80, StringTable.juv(47356));
            __builder.AddAttribute(81, StringTable.juv(47334), StringTable.juv(48276));
            __builder.AddAttribute(82, StringTable.juv(47176));
            __builder.OpenComponent<BitText>(83);
            __builder.AddComponentParameter(84, StringTable.juv(47435), StringTable.juv(48429));
            __builder.AddComponentParameter(85, StringTable.juv(48547), (BitTypography?)BitTypography.Subtitle1);
            __builder.AddAttribute(86, StringTable.juv(49061), (RenderFragment)(__builder2 => __builder2.AddContent(87, (string)Localizer[StringTable.juv(36188)])));
            __builder.CloseComponent();
            foreach (var item in featureOptions)
            {
                __builder.OpenElement(88, StringTable.juv(47356));
                __builder.AddAttribute(89, StringTable.juv(47334), StringTable.juv(48456));
                // featureOptions currently yields one chip, so SelectFeature only ever receives
                // that single label from this panel.
                __builder.AddAttribute<MouseEventArgs>(90, StringTable.juv(47382), EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectFeature(item)));
                __builder.AddAttribute(91, StringTable.juv(47176));
                __builder.AddContent(92, item);
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(93, StringTable.juv(45755));
            __builder.OpenElement(94, StringTable.juv(47356));
            __builder.AddAttribute(95, StringTable.juv(47334), StringTable.juv(48276));
            __builder.AddAttribute(96, StringTable.juv(47176));
            __builder.OpenComponent<BitText>(97);
            __builder.AddComponentParameter(98, StringTable.juv(47435), StringTable.juv(48429));
            __builder.AddComponentParameter(99, StringTable.juv(48547), (BitTypography?)BitTypography.Subtitle1);
            __builder.AddAttribute(100, StringTable.juv(49061), (RenderFragment)(__builder2 => __builder2.AddContent(101, (string)Localizer[StringTable.juv(36165)])));
            __builder.CloseComponent();
            foreach (var item in sortOptions)
            {
                __builder.OpenElement(102, StringTable.juv(47356));
                __builder.AddAttribute(103, StringTable.juv(47334), StringTable.juv(48456));
                __builder.AddAttribute<MouseEventArgs>(104, StringTable.juv(47382), EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectSortOrder(item)));
                __builder.AddAttribute(105, StringTable.juv(47176));
                __builder.AddContent(106, item);
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
        }
        // Every open needs a matching close in the same order. These two close the toolbar row and
        // the container that also holds the chip row, so the product grid and loading area that
        // follow are siblings of that container.
        __builder.CloseElement();
        __builder.CloseElement();
        // The constructor sets products to an empty list, so this guard only matters if products is
        // later set to null. With an empty list the container still renders, just with no cards.
        if (products != null)
        {
            __builder.OpenElement(107, StringTable.juv(47356));
            __builder.AddAttribute(108, StringTable.juv(47334), StringTable.juv(45638));
            __builder.AddAttribute(109, StringTable.juv(47176));
            // Cards follow the order of products, so any sorting must be applied to the list
            // itself before rendering.
            foreach (var product in products)
            {
                // Without keys, cards are matched to products by position. If the list is
                // reordered, existing card instances receive new parameters instead of being
                // moved.
                __builder.OpenComponent<ProductCard>(110);
                __builder.AddComponentParameter(111, StringTable.juv(46009), product);
                // Every card receives the same Author instance, so a change to tmw.Author affects
                // all cards on the next render.
                __builder.AddComponentParameter(112, StringTable.juv(45985), tmw.Author);
                __builder.CloseComponent();
            }
            __builder.CloseElement();
        }
        __builder.OpenElement(113, StringTable.juv(47356));
        __builder.AddAttribute(114, StringTable.juv(47334), StringTable.juv(45992));
        // isLoading picks which of the two attribute values the loading overlay gets, so this flag
        // alone controls whether the spinner area is in its active state.
        __builder.AddAttribute(115, StringTable.juv(45873), isLoading ? StringTable.juv(45231) : StringTable.juv(45881));
        __builder.AddAttribute(116, StringTable.juv(47176));
        __builder.OpenElement(117, StringTable.juv(47356));
        __builder.AddAttribute(118, StringTable.juv(47334), StringTable.juv(46690));
        __builder.AddAttribute(119, StringTable.juv(47176));
        // The spinner and progress text stay in the tree at all times. Only the attribute chosen
        // from isLoading changes, so switching loading on and off does not rebuild them.
        __builder.OpenComponent<BitSpinnerLoading>(120);
        __builder.AddComponentParameter(121, StringTable.juv(46826), (BitColor?)BitColor.Primary);
        __builder.AddComponentParameter(122, StringTable.juv(46740), (BitSize?)BitSize.Medium);
        __builder.CloseComponent();
        __builder.AddMarkupContent(123, StringTable.juv(46687));
        // This inner element wraps the progress line: a fixed prefix, then the progress value,
        // then a fixed suffix.
        __builder.OpenElement(124, StringTable.juv(47026));
        __builder.AddAttribute(125, StringTable.juv(45873), StringTable.juv(46985));
        __builder.AddAttribute(126, StringTable.juv(47176));
        __builder.AddContent(127, StringTable.juv(46676));
        // progress is written between a fixed prefix and suffix, so it should hold only the
        // progress value itself.
        __builder.AddContent(128, progress);
        __builder.AddContent(129, StringTable.juv(46800));
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        // This final close ends the outermost element, so the dialog added next sits beside it at
        // the top level and is not nested inside the page layout.
        __builder.CloseElement();
        __builder.AddMarkupContent(130, StringTable.juv(46717));
        __builder.OpenComponent<BitDialog>(131);
        __builder.AddComponentParameter(132, StringTable.juv(46937), errorTitle);
        // errorTitle and errorDetails are passed through unchanged; this component never writes
        // them here.
        __builder.AddComponentParameter(133, StringTable.juv(46913), errorDetails);
        // showErrorDialog decides whether the dialog is open. Setting it to true along with
        // errorTitle and errorDetails opens the dialog with that content the next time the
        // component renders.
        __builder.AddComponentParameter(134, StringTable.juv(46919), showErrorDialog);
        // Writing the dialog's new state back into showErrorDialog keeps the two-way binding in
        // sync. Without it, the next render would reopen a dialog the user just closed.
        __builder.AddComponentParameter(135, StringTable.juv(46926), EventCallback.Factory.Create<bool>(this, value => showErrorDialog = value));
        __builder.CloseComponent();
    }

    /// <summary>
    /// Copies the completion value of the incoming entity into the matching product's ConsumeTime.
    /// It expects the entity's Serialkey to match a product that is already in products.
    /// </summary>
    void OnUserStatusChanged(Shared.Dtos.Entity e)
    {
        // Find returns the first product whose SerialKeySerial equals e.Serialkey, so only that
        // one product is updated if several share the key. For example, a completion percentage of
        // 75 is stored as 75.0. Nothing here requests a render, so the new value appears the next
        // time the component renders.
        products.Find(f => f.SerialKeySerial == e.Serialkey).ConsumeTime = Convert.ToDouble(e.Activation.CourseCompletionPercentage);
    }
}
