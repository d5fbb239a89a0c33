/*
 * Renders the product card: a clickable product image, a watch-time progress bar, author avatar,
 * title, serial, update date and tenant name, a button that opens a product-information dialog, an
 * optional Activate button, a status icon and three dialogs. Rendering reads the state set by the
 * card's handlers (dialog flags and texts, visibility flags, dataAttributes) and wires clicks back
 * to those handlers. IsOpenChanged callbacks copy a dialog's own open or close back into its flag.
 * The render pass also writes state: it hides the unblock path for expired products and recounts
 * matchedAttributeCount.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Resources;

namespace ObroZa.Client.Core.Components.Pages.Home
{
    public partial class ProductCard : AppComponentBase
    {
        /// <summary>
        /// Blazor's diffing matches output by these sequence numbers, so each call site needs a
        /// constant number; reusing or shifting numbers when editing makes updates less precise.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "main-container");
            __builder.OpenElement(3, "div");
            __builder.AddAttribute(4, "style", Style);
            __builder.AddAttribute(5, "class", "product-card stretch " + Class + " " + (Horizontal ? "horizontal" : string.Empty));
            __builder.OpenElement(7, "div");
            // The handler is chosen at click time, so a change to isActiveDeviceBtnVisible by
            // registration, deregistration or the expiry check below takes effect on the next
            // click.
            __builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => isActiveDeviceBtnVisible == BitVisibility.Visible ? CheckUnblockPermission() : CheckProductStatus()));
            __builder.OpenElement(10, "img");
            __builder.AddAttribute(11, "src", ProductImage);
            __builder.AddAttribute(12, "alt", Product?.ProductTitle);
            __builder.AddAttribute(13, "class", "product-img img-fluid rounded-start");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(15, "\r\n");
            __builder.OpenElement(16, "div");
            __builder.OpenComponent<BitProgress>(18);
            // Bound to the private watchTimeProgress field, which OnInitAsync fills; the public
            // WatchTimeProgress property is not read here.
            __builder.AddComponentParameter(19, "Value", watchTimeProgress);
            __builder.AddComponentParameter(20, "Class", "custom-bit-progress");
            __builder.AddComponentParameter(21, "Height", "10px");
            __builder.AddComponentParameter(22, "HasThumb", true);
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(23, "\r\n");
            __builder.OpenElement(24, "div");
            __builder.AddAttribute(25, "class", "pct-img");
            __builder.OpenElement(27, "img");
            __builder.AddAttribute(28, "src", Author?.Avatar);
            __builder.AddAttribute(29, "class", "img-fluid author-img");
            __builder.CloseElement();
            __builder.AddMarkupContent(31, "\r\n");
            __builder.OpenElement(32, "div");
            __builder.AddAttribute(33, "class", "main-container");
            __builder.OpenElement(35, "div");
            __builder.AddAttribute(36, "style", "max-width: 100px;");
            __builder.OpenElement(38, "div");
            __builder.AddAttribute(39, "class", "product-title text-truncate");
            __builder.AddAttribute(40, "title", Product?.ProductTitle);
            __builder.AddContent(42, Product?.ProductTitle);
            __builder.CloseElement();
            __builder.AddMarkupContent(43, "\r\n");
            __builder.OpenElement(44, "div");
            __builder.AddAttribute(45, "class", "text-truncate word-break");
            __builder.AddContent(47, Product?.SerialKeySerial);
            __builder.CloseElement();
            __builder.AddMarkupContent(48, "\r\n");
            __builder.OpenElement(49, "div");
            __builder.AddAttribute(50, "class", "pct-list-desc row");
            __builder.OpenElement(52, "div");
            __builder.AddContent(54, (string)Localizer[nameof(AppStrings.Updated)]);
            __builder.CloseElement();
            __builder.AddMarkupContent(55, ": ");
            __builder.AddMarkupContent(56, "\r\n");
            __builder.OpenElement(57, "div");
            __builder.AddContent(59, Product?.ModifiedDate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(60, "\r\n");
            __builder.OpenElement(61, "div");
            __builder.OpenElement(63, "div");
            __builder.AddAttribute(64, "class", "pct-list-desc row");
            __builder.OpenElement(66, "div");
            __builder.AddContent(68, (string)Localizer[nameof(AppStrings.DeviceKey)]);
            __builder.CloseElement();
            __builder.AddMarkupContent(69, ": ");
            __builder.AddMarkupContent(70, "\r\n");
            __builder.OpenElement(71, "div");
            __builder.AddContent(73, Product?.ModifiedTenantName);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(74, "\r\n");
            __builder.OpenElement(75, "div");
            __builder.AddAttribute(76, "style", "display: flex;");
            __builder.OpenComponent<BitTooltip>(78);
            __builder.AddComponentParameter(79, "HideArrow", (bool?)false);
            __builder.AddComponentParameter(80, "Content", (string)Localizer[nameof(AppStrings.ActiveOtherDevice1)]);
            __builder.AddComponentParameter(81, "TooltipPosition", BitTooltipPosition.Top);
            __builder.AddAttribute(82, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<BitButton>(83);
                __builder2.AddComponentParameter(84, "Size", (BitSize?)BitSize.Small);
                // Only opens the dialog; DeregisterSerialKey is what closes it again.
                __builder2.AddComponentParameter(85, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => isMsgDialogOpen = true));
                __builder2.AddComponentParameter(86, "Class", "product-card-header cp");
                __builder2.AddAttribute(87, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddContent(88, (string)Localizer[nameof(AppStrings.ProductInformation)]);
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
            __builder.AddMarkupContent(89, "\r\n");
            __builder.OpenComponent<BitDialog>(90);
            __builder.AddComponentParameter(91, "ShowCloseButton", true);
            __builder.AddComponentParameter(92, "IsOpen", isMsgDialogOpen);
            // Copies the dialog's own close back into isMsgDialogOpen, so the next render does not
            // pass a stale true.
            __builder.AddComponentParameter(93, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, __value => isMsgDialogOpen = __value));
            __builder.AddAttribute(94, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenElement(95, "div");
                __builder2.AddAttribute(96, "class", "d-flex justify-content-center align-items-center flex-column gap-16");
                __builder2.OpenElement(98, "div");
                __builder2.AddContent(100, Product.ProductTitle);
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(101, "\r\n");
                __builder2.OpenElement(102, "div");
                __builder2.AddAttribute(103, "class", "image-container-desc-flex");
                __builder2.OpenElement(105, "div");
                __builder2.AddContent(107, (string)Localizer["SerialKey"]);
                __builder2.AddContent(108, ": ");
                __builder2.AddContent(109, Product.SerialKeySerial);
                __builder2.AddMarkupContent(110, "<br />");
                __builder2.AddContent(111, (string)Localizer[nameof(AppStrings.ActiveDevice)]);
                __builder2.AddContent(112, ": ");
                __builder2.AddContent(113, Product.ModifiedTenantName);
                __builder2.AddMarkupContent(114, "<br />");
                __builder2.AddContent(115, (string)Localizer["Created"]);
                __builder2.AddContent(116, ": ");
                __builder2.AddContent(117, Product.ModifiedDate1);
                __builder2.AddMarkupContent(118, "<br />");
                __builder2.AddContent(119, (string)Localizer[nameof(AppStrings.Updated)]);
                __builder2.AddContent(120, ": ");
                __builder2.AddContent(121, Product.ModifiedDate);
                __builder2.AddMarkupContent(122, "<br />");
                __builder2.AddContent(123, (string)Localizer["SystemInfo"]);
                __builder2.AddContent(124, ": ");
                __builder2.AddContent(125, Product.SerialKeySysInfo);
                __builder2.AddMarkupContent(126, "<br />");
                __builder2.AddContent(127, (string)Localizer["Attributes"]);
                __builder2.AddMarkupContent(128, "<hr />");
                // One line per allowed-device attribute from ProductData; an empty list leaves
                // just the "Attributes" label and rule.
                foreach (var customAttribute in dataAttributes)
                {
                    __builder2.OpenElement(129, "div");
                    __builder2.AddContent(131, customAttribute.Name);
                    __builder2.AddContent(132, " ");
                    __builder2.CloseElement();
                }
                __builder2.AddMarkupContent(133, "\r\n");
                __builder2.OpenElement(134, "div");
                __builder2.OpenElement(136, "p");
                __builder2.AddContent(138, (string)Localizer[nameof(AppStrings.PlaylistScanInfo)]);
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(139, "\r\n");
                __builder2.OpenElement(140, "div");
                __builder2.AddContent(142, (string)Localizer[nameof(AppStrings.UnregisterSerialKey)]);
                __builder2.CloseElement();
                __builder2.AddMarkupContent(143, "\r\n");
                __builder2.OpenComponent<BitButton>(144);
                __builder2.AddComponentParameter(145, "Class", "btn-primary");
                // Runs ValidateDevice, which registers or deregisters depending on the locking
                // type and the current binding.
                __builder2.AddComponentParameter(146, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ValidateDevice));
                // Shown according to KeyActiveDeviceBtnVisible: initially from ProductData,
                // Visible after registration, Hidden after deregistration.
                __builder2.AddComponentParameter(147, "Visibility", KeyActiveDeviceBtnVisible);
                __builder2.AddAttribute(148, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddContent(149, (string)Localizer[nameof(AppStrings.RegisterProduct)]);
                }));
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.CloseElement();
            }));
            // Stores this information dialog instance in loadingDialog.
            __builder.AddComponentReferenceCapture(150, __value => loadingDialog = (BitDialog)__value);
            __builder.CloseComponent();

            // Setting state during render means an expired product always sends image clicks to
            // CheckProductStatus, whatever ProductData said.
            if (Product.IsExpired)
                isActiveDeviceBtnVisible = BitVisibility.Hidden;
            if (isActiveDeviceBtnVisible == BitVisibility.Visible)
            {
                // Reset on every render. The loop stops at the first entry named deviceType or
                // "All", so the count is 0 or 1; if the second entry is "All", later entries are
                // never examined.
                matchedAttributeCount = 0;
                foreach (var dataAttribute in dataAttributes)
                {
                    if (matchedAttributeCount == 1)
                        break;
                    if (dataAttribute.Name == deviceType || dataAttribute.Name == "All")
                        matchedAttributeCount++;
                }
            }
            if (Product != null)
            {
                // The == true comparisons treat null as false. The button needs live classes on
                // both serial and product, a binding to this device, a status other than 4 or 5,
                // and no expiry. ShowProductPage then also requires IsHls.
                if (Product.SerialKeyIsLiveClassIncluded == true && Product.ProductIsLiveClassIncluded == true && Product.DeviceKey == AppConstants.DeviceKey && Product.SerialKeyEStatus != 4 && Product.SerialKeyEStatus != 5 && !Product.IsExpired)
                {
                    __builder.OpenComponent<BitButton>(151);
                    __builder.AddComponentParameter(152, "Size", (BitSize?)BitSize.Small);
                    __builder.AddComponentParameter(153, "Class", "btn-primary");
                    __builder.AddComponentParameter(154, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ShowProductPage(Product)));
                    __builder.AddAttribute(155, "ChildContent", (RenderFragment)(__builder2 =>
                    {
                        __builder2.AddContent(156, (string)Localizer[nameof(AppStrings.Activate)]);
                    }));
                    __builder.CloseComponent();
                }
            }
            // Precedence: expiry shows the warning even for a product bound here, then this
            // device, then unbound, and anything else shows as blocked.
            if (Product.IsExpired)
            {
                __builder.OpenComponent<BitTooltip>(157);
                __builder.AddComponentParameter(158, "HideArrow", (bool?)false);
                __builder.AddComponentParameter(159, "Content", (string)Localizer[nameof(AppStrings.CourseExpired)]);
                __builder.AddComponentParameter(160, "TooltipPosition", BitTooltipPosition.Top);
                __builder.AddAttribute(161, "ChildContent", (RenderFragment)(__builder2 =>
                {
                    __builder2.OpenComponent<BitIcon>(162);
                    __builder2.AddComponentParameter(163, "IconName", BitIconName.Warning);
                    __builder2.AddComponentParameter(164, "Class", "status-icon");
                    __builder2.AddComponentParameter(165, "Style", "color: var(--bit-clr-wrn);");
                    __builder2.CloseComponent();
                }));
                __builder.CloseComponent();
            }
            else if (Product.DeviceKey == AppConstants.DeviceKey)
            {
                __builder.OpenComponent<BitTooltip>(166);
                __builder.AddComponentParameter(167, "HideArrow", (bool?)false);
                __builder.AddComponentParameter(168, "Content", (string)Localizer[nameof(AppStrings.ActiveDevice)]);
                __builder.AddComponentParameter(169, "TooltipPosition", BitTooltipPosition.Top);
                __builder.AddAttribute(170, "ChildContent", (RenderFragment)(__builder2 =>
                {
                    __builder2.OpenComponent<BitIcon>(171);
                    __builder2.AddComponentParameter(172, "IconName", BitIconName.Completed);
                    __builder2.AddComponentParameter(173, "Class", "status-icon");
                    __builder2.AddComponentParameter(174, "Style", "color: var(--bit-clr-suc);");
                    __builder2.CloseComponent();
                }));
                __builder.CloseComponent();
            }
            else if (string.IsNullOrEmpty(Product.DeviceKey))
            {
                __builder.OpenComponent<BitTooltip>(175);
                __builder.AddComponentParameter(176, "HideArrow", (bool?)false);
                __builder.AddComponentParameter(177, "Content", (string)Localizer[nameof(AppStrings.Deregistered)]);
                __builder.AddComponentParameter(178, "TooltipPosition", BitTooltipPosition.Top);
                __builder.AddAttribute(179, "ChildContent", (RenderFragment)(__builder2 =>
                {
                    __builder2.OpenComponent<BitIcon>(180);
                    __builder2.AddComponentParameter(181, "IconName", BitIconName.Info);
                    __builder2.AddComponentParameter(182, "Class", "status-icon");
                    __builder2.AddComponentParameter(183, "Style", "color: var(--bit-clr-inf);");
                    __builder2.CloseComponent();
                }));
                __builder.CloseComponent();
            }
            else
            {
                __builder.OpenComponent<BitTooltip>(184);
                __builder.AddComponentParameter(185, "HideArrow", (bool?)false);
                __builder.AddComponentParameter(186, "Content", (string)Localizer[nameof(AppStrings.ActiveOnOtherDevice)]);
                __builder.AddComponentParameter(187, "TooltipPosition", BitTooltipPosition.Top);
                __builder.AddAttribute(188, "ChildContent", (RenderFragment)(__builder2 =>
                {
                    __builder2.OpenComponent<BitIcon>(189);
                    __builder2.AddComponentParameter(190, "IconName", BitIconName.Blocked);
                    __builder2.AddComponentParameter(191, "Class", "status-icon");
                    __builder2.CloseComponent();
                }));
                __builder.CloseComponent();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(192, "\r\n");
            __builder.OpenComponent<BitDialog>(193);
            // Shares dialogTitle and dialogMessage with the unblock dialog, so the flag that is
            // set decides which dialog shows the texts.
            __builder.AddComponentParameter(194, "Title", dialogTitle);
            __builder.AddComponentParameter(195, "Message", dialogMessage);
            __builder.AddComponentParameter(196, "IsOpen", isDialogOpen);
            __builder.AddComponentParameter(197, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, __value => isDialogOpen = __value));
            __builder.CloseComponent();
            __builder.AddMarkupContent(198, "\r\n");
            __builder.OpenComponent<BitDialog>(199);
            // The title is the enum name "Success".
            __builder.AddComponentParameter(200, "Title", BitColor.Success.ToString());
            __builder.AddComponentParameter(201, "Message", successMessage);
            // Blocking, with no close button, so OK is the only way out, and it forces a full
            // reload of the root page through ReloadPage.
            __builder.AddComponentParameter(202, "OnOk", EventCallback.Factory.Create<MouseEventArgs>(this, ReloadPage));
            __builder.AddComponentParameter(203, "IsBlocking", true);
            __builder.AddComponentParameter(204, "IsModeless", false);
            __builder.AddComponentParameter(205, "ShowCloseButton", false);
            __builder.AddComponentParameter(206, "IsOpen", isSuccessDialogOpen);
            __builder.AddComponentParameter(207, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, __value => isSuccessDialogOpen = __value));
            __builder.CloseComponent();
            __builder.AddMarkupContent(208, "\r\n");
            __builder.OpenComponent<BitDialog>(209);
            __builder.AddComponentParameter(210, "Title", dialogTitle);
            // Opened only by CheckUnblockPermission; OK reruns ValidateDevice to register this
            // device in the freed slot.
            __builder.AddComponentParameter(211, "OnOk", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await ValidateDevice()));
            __builder.AddComponentParameter(212, "Message", dialogMessage);
            __builder.AddComponentParameter(213, "IsOpen", isUnblockDialogOpen);
            __builder.AddComponentParameter(214, "IsOpenChanged", EventCallback.Factory.Create<bool>(this, __value => isUnblockDialogOpen = __value));
            __builder.CloseComponent();
        }
    }
}
