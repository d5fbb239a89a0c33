/*
 * Header for the client layout. It loads the signed-in user's email, username and display name
 * from storage and tracks the current route, which decides whether the menu button raises the home
 * or the desktop menu callback. It also lets the user pick a local file, validates it and hands it
 * to a player or reader by pub/sub message or by navigation. On init it subscribes to three
 * pub/sub messages and hooks NavigationManager.LocationChanged; the location handler and the
 * toggle-menu subscription are released when the component is disposed.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.Contracts.Validation;
using ObroZa.Shared;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Resources;
using ObroZa.Shared.Services;
using ObroZa.Shared.Services.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace ObroZa.Client.Core.Components.Layout;


public partial class Header : AppComponentBase, IDisposable
{
    bool disposed = false;


    #region Params
    [Parameter] public bool HideMenuButton { get; set; }
    [Parameter] public bool IsAuthenticated { get; set; }
    [Parameter] public EventCallback OnToggleMenu { get; set; }
    [Parameter] public EventCallback OnToggleDesktopMenu { get; set; }
    /// <summary>
    /// OnSearchValue calls this directly, so the owner has to assign it before any search text
    /// arrives.
    /// </summary>
    public Action<string> SearchText { get; set; }
    #endregion



    private BitSnackBar snackBar = new();
    private BitDialog dialog = new();

    [AutoInject] private IStorageService LocalStorageService = default!;
    [AutoInject] private BitThemeManager Theme = default!;
    [AutoInject] private IFilePickerService FilePickerService = default!;
    [AutoInject] IBitDeviceCoordinator JSInteropService = default!;
    [AutoInject] IValidationService ValidationService = default!;
    [AutoInject] IContainerService ContainerService = default!;
    [AutoInject] CarrierService CarrierService = default!;
    [AutoInject] IContentTrackingService TrackingService = default!;
    [AutoInject] IFilePlayerService MediaService = default!;

    /// <summary>
    /// Current address relative to the base URI, recomputed by SetUri on init and on every
    /// navigation.
    /// </summary>
    private string locationUrl = string.Empty;

    private bool isMAUI = false;
    private bool isVideoPage = false;
    private bool isHomePage = false;
    private bool visibleSignOutPanel = false;
    private bool showSearchInput = false;
    private bool visibleProfilePanel = false;
    /// <summary>
    /// Set to true whenever validations has been filled with failures to show.
    /// </summary>
    private bool visualiseModal = false;


    string fingerprint = string.Empty;
    string selectedMode = string.Empty;
    string? searchValue = null;
    string? photoSource = null;
    /// <summary>
    /// Prepended to UserImage in SetPhotoSource; a null prefix interpolates as empty text.
    /// </summary>
    string groupImagesPath = null;
    /// <summary>
    /// Handle returned by the ToggleMenu subscription, invoked on dispose to unsubscribe.
    /// </summary>
    Action unsubscribeToggleMenu;

    List<ValidationResultDto> validations = [];
    UserDto user = new();



    protected override async Task OnInitAsync()
    {
        isMAUI = AppRenderMode.IsBlazorHybrid;

        // Other components publish an updated UserDto here. A null payload is ignored, and a
        // non-null one must be a UserDto or the cast throws. The re-render goes through
        // InvokeAsync because the handler can run outside the renderer's dispatcher.
        unsubscribeToggleMenu = PubSubService.Subscribe(ConstantStrings.ToggleMenu, async (payload) =>
        {
            if (payload is null) return;
            user = (UserDto)payload;
            SetPhotoSource();
            await InvokeAsync(StateHasChanged);
        });

        // In hybrid mode storage is readable during init, so the user is filled here. Otherwise it
        // is filled after the first render.
        if (AppRenderMode.IsBlazorHybrid)
        {
            user = new UserDto
            {
                Email = await StorageService.GetItem(ConstantStrings.SubscribedClientEmail),
                Username = await StorageService.GetItem(ConstantStrings.SubscribedClientUsername),
                DisplayName = await StorageService.GetItem(ConstantStrings.SubscribedClientDisplayName)
            };
        }

        SetPhotoSource();

        SetUri();
        this.NavigationManager.LocationChanged += OnLocationChanged;
        // Defaults the theme mode to Light when nothing is set yet; PersistSelectedMode stores
        // whatever value it holds.
        if (string.IsNullOrEmpty(this.selectedMode))
        {
            this.selectedMode = ConstantStrings.Light;
        }
        // Puts this header instance on CarrierService.Object so code holding that service can
        // reach it.
        CarrierService.Object = this;
        // Any HideVideoMenuButton message closes the open media through MediaService; the payload
        // is ignored.
        PubSubService.Subscribe(ConstantStrings.HideVideoMenuButton, async (arg) => {

            await MediaService.CloseAsync();
        });
        // Pages show short notices through the header's snack bar: (title, body, type).
        PubSubService.Subscribe(PubSubMessages.SHOW_SNACK, async payload =>
        {
            // The payload must be exactly a (string, string, BitSnackBarType) tuple, or the cast
            // throws.
            var (title, body, type) = ((string, string, BitSnackBarType))payload;
            await InvokeAsync(() => snackBar.Show(title, body, type));
        });
        await base.OnInitAsync();
    }

    protected override async Task OnAfterFirstRenderAsync()
    {
        // JS interop is only usable after the first render, so the fingerprint is fetched here
        // rather than in OnInitAsync.
        fingerprint = await JSInteropService.GetFingerprint();

        if (AppRenderMode.IsBlazorHybrid is false)
        {
            user = await PrerenderStateService.GetValue(async () => new UserDto
            {
                Username = await StorageService.GetItem(ConstantStrings.SubscribedClientUsername),
                DisplayName = await StorageService.GetItem(ConstantStrings.SubscribedClientDisplayName),
                Email = await StorageService.GetItem(ConstantStrings.SubscribedClientEmail)
            });
        }

        await base.OnAfterFirstRenderAsync();
    }
    protected override async Task OnParamsSetAsync()
    {
        // Runs on every parameter change and replaces the whole user, including one set by the
        // ToggleMenu message, with one built from the three storage keys. UserImage is not set
        // here and photoSource is not recomputed.
        user = new UserDto
        {
            Email = await StorageService.GetItem(ConstantStrings.SubscribedClientEmail),
            Username = await StorageService.GetItem(ConstantStrings.SubscribedClientUsername),
            DisplayName = await StorageService.GetItem(ConstantStrings.SubscribedClientDisplayName)
        };

        await base.OnParamsSetAsync();
    }


    void OnLocationChanged(object? sender, Microsoft.AspNetCore.Components.Routing.LocationChangedEventArgs args)
    {
        SetUri();
        StateHasChanged();
    }

    void SetUri()
    {
        // Strips the base so only the relative path is left; with BaseUri "X/" and Uri
        // "X/videos/1" the result is "videos/1".
        this.locationUrl = this.NavigationManager.Uri.Replace(this.NavigationManager.BaseUri, string.Empty, StringComparison.Ordinal);
        // Substring matches, so any path that merely contains one of the constants counts.
        this.isHomePage = this.locationUrl.Contains(ConstantStrings.HomPage) || this.locationUrl.Contains(ConstantStrings.HomPage2);
        this.isVideoPage = this.locationUrl.Contains(ConstantStrings.RealPlayer) || this.locationUrl.Contains(ConstantStrings.ObroZaer) || this.locationUrl.Contains(ConstantStrings.MediaPlayer) || this.locationUrl.Contains(ConstantStrings.VideoPlayer);
    }

    async Task OnMenuButtonClicked()
    {
        // The home page drives the OnToggleMenu callback; every other page drives
        // OnToggleDesktopMenu.
        if (isHomePage)
        {
            await ToggleMenu();
        }
        else
        {
            await ToggleDesktopMenu();
        }
    }

    public override void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// The disposed flag makes repeat calls do nothing; the menu subscription and the location
    /// handler are released here.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        // Repeat calls do nothing, and so does a call with disposing set to false.
        if (disposed || !disposing) return;

        unsubscribeToggleMenu?.Invoke();
        this.NavigationManager.LocationChanged -= OnLocationChanged;

        disposed = true;
    }
    public async Task OnSearchValue(string text)
    {
        SearchText.Invoke(text);
    }

    #region Search

    void ToggleSearchInputVisibility()
    {
        showSearchInput = !showSearchInput;
    }
    #endregion

    void ToggleProfilePanel()
    {
        visibleProfilePanel = !visibleProfilePanel;
    }
    void SetPhotoSource()
    {
        // Null when the user or its image is null, otherwise groupImagesPath followed by the image
        // name.
        photoSource = user?.UserImage == null ? null : $"{groupImagesPath}{user.UserImage}";
    }
    async Task OpenVideoFile()
    {
        // Only one file can be open at a time; a second attempt just shows a warning.
        if (AppConstants.IsVideoFileOpened)
        {
            await this.snackBar.Show(ConstantStrings.FileAlreadyOpenedTitle, ConstantStrings.FileAlreadyOpenedMessage, BitSnackBarType.Warning);
            return;
        }

        var file = await this.FilePickerService.GetFileAsync("", "");
        var filePath = file?.FilePath;
        // Covers both a cancelled picker (null file) and an empty path.
        if (string.IsNullOrEmpty(filePath))
        {
            await this.snackBar.Show(ObroZa.Shared.Resources.AppStrings.NoFILESELECTED, ObroZa.Shared.Resources.AppStrings.FileNotSelected, BitSnackBarType.Warning);
            return;
        }
        // The folder is remembered before validation, so it is saved even when the file is then
        // rejected.
        await LocalStorageService.SetItem(ConstantStrings.PreviousFolderName, Path.GetDirectoryName(filePath), true);
        var validationResults = await ValidationService.ValidateAllAsync(filePath);
        // Rejects the file if at least one result is invalid and shows all results in the modal;
        // an empty result list lets the file through.
        if (validationResults.Count > 0 && !validationResults.All(vr => vr.IsValid)) { this.validations = validationResults; this.visualiseModal = true; return; }
        this.TrackingService.CurrentProduct = this.ValidationService.SubscribedProduct;
        this.TrackingService.CurrentContent = this.ValidationService.SubscribedContent;

        // Lowercased so "Movie.PDF" gives ".pdf" and matches the switch below.
        string extension = Path.GetExtension(filePath).ToLower();

        var showPageRequest = new ShowPageRequest
        {
            Content = this.ValidationService.SubscribedContent,
            Product = this.ValidationService.SubscribedProduct,
            FilePath = filePath
        };

        // For .rio files the request carries a URL from MediaService instead of the path.
        // IsSSAllowed is false when no product is subscribed.
        if (Path.GetExtension(filePath).ToLower().Equals(".rio"))
        {
            showPageRequest.FilePath = await MediaService.GetVideoUrl(filePath, ContainerService);
            showPageRequest.TrackingService = this.TrackingService;
            showPageRequest.IsSSAllowed = this.ValidationService.SubscribedProduct?.SerialKeyAllowSecondScreen ?? false;
        }

        // Computed for every file, but only the video and audio branches read it.
        var isContentValid = await TrackingService.Validate();
        AppConstants.LocalFilePath = filePath;
        AppConstants.ActiveSerialKey = ValidationService.SubscribedProduct.SerialKeySerial;
        var readerMode = await LocalStorageService.GetItem(ConstantStrings.ReaderMode);
        // Comes from the validated content information, not the file name, and has no leading dot.
        // For example, a ".pdf" file whose content extension is "doc" takes the doc branch.
        string fileType = ValidationService.ContentInformation.ContentExtension.ToLower();
        // Extensions other than .pdf and .rio match no case, so nothing opens for them.
        switch (extension)
        {
            case ".pdf":
                {
                    switch (fileType)
                    {
                        case "pdf":
                            if (readerMode == ConstantStrings.EpubReaderMode)
                            {
                                // Booleans interpolate as "True"/"False", giving e.g.
                                // "/epub-reader/True/False"; with no product the last segment is
                                // empty.
                                NavigationManager.NavigateTo($"/epub-reader/{true}/{this.ValidationService.SubscribedProduct?.SerialKeyAllowSecondScreen}");
                                break;
                            }
                            // Embedded PDF content is only published after ValidatePdf succeeds.
                            if (await this.TrackingService.ValidatePdf())
                            {
                                this.PubSubService.Publish(ConstantStrings.PdfPlayer, showPageRequest);
                            }
                            else
                            {
                                await this.snackBar.Show("embedded", "embedded error", type: BitSnackBarType.Error);
                            }
                            break;
                        case "doc":
                            if (readerMode == ConstantStrings.DocReaderMode)
                            {
                                // Builds the route "/doc-reader/False".
                                NavigationManager.NavigateTo($"/doc-reader/{false}", forceLoad: false);
                            }
                            else
                            {
                                // Outside doc reader mode, doc content goes to the VideoPlayer
                                // handler instead.
                                this.PubSubService.Publish(ConstantStrings.VideoPlayer, showPageRequest);
                            }
                            break;
                        // Video and audio content inside a .pdf container both go to the media
                        // player, but only if tracking validation passed.
                        case var type when type == ConstantStrings.VideoContentType || type == ConstantStrings.AudioContentType:
                            if (isContentValid)
                            {
                                this.PubSubService.Publish(ConstantStrings.RioMediaPlayer, showPageRequest);
                                break;
                            }
                            await ShowTrackingErrors();
                            return;
                        default:
                            {
                                await this.snackBar.Show(AppStrings.NotSupportedCaps, AppStrings.RioxFileFormatError, BitSnackBarType.Warning);
                                break;
                            }
                    }
                    break;
                }
            case ".rio":
                {
                    // A .rio file can only carry video content; any other content type gets the
                    // format warning.
                    if (fileType == ConstantStrings.VideoContentType)
                    {
                        // Mobile plays in place after tracking validation. Other platforms are
                        // sent to the unlock page, e.g. "/unlock/{productId}/{contentId}/False".
                        if (AppConstants.Platform.Equals(ConstantStrings.MobilePlatform))
                        {
                            if (isContentValid)
                            {
                                this.PubSubService.Publish(ConstantStrings.RioMediaPlayer, showPageRequest);
                                break;
                            }
                            await ShowTrackingErrors();
                            return;
                        }
                        NavigationManager.NavigateTo($"/unlock/{this.ValidationService.SubscribedProduct.Id}/{this.ValidationService.SubscribedContent.Id}/{false}", forceLoad: false);
                        break;
                    }
                    await this.snackBar.Show(AppStrings.NotSupportedCaps, AppStrings.RioxFileFormatError, BitSnackBarType.Warning);
                    break;
                }
        }
    }

    /// <summary>
    /// Turns the tracking failures into the same modal used for file validation. It closes open
    /// media, replaces validations with one invalid entry per error key and message, then shows the
    /// modal.
    /// </summary>
    async Task ShowTrackingErrors()
    {
        await MediaService.CloseAsync();
        validations.Clear();
        foreach (var error in TrackingService.ErrorMessages)
        {
            validations.Add(new ValidationResultDto { IsValid = false, Code = error.Key, Message = error.Value });
        }
        visualiseModal = true;
    }

    /// <summary>
    /// Only switches panels: the profile panel closes and the sign-out panel opens.
    /// </summary>
    async Task OnSignOutMclicked()
    {
        this.visibleProfilePanel = false;
        this.visibleSignOutPanel = true;
    }

    async Task NavigateToProfilePage()
    {
        visibleProfilePanel = false;
        // Navigates within the app without a full reload or replacing the history entry; the next
        // two methods do the same.
        NavigationManager.NavigateTo(ConstantStrings.ProfilePage, false, false);
    }

    async Task NavigateToAccountPage()
    {
        visibleProfilePanel = false;
        NavigationManager.NavigateTo(ConstantStrings.AccountPage, false, false);
    }

    async Task NavigateToSettingsPage()
    {
        visibleProfilePanel = false;
        NavigationManager.NavigateTo(ConstantStrings.SettingsPage, false, false);
    }

    async Task ToggleMenu()
    {
        await OnToggleMenu.InvokeAsync();
    }

    async Task ToggleDesktopMenu()
    {
        await OnToggleDesktopMenu.InvokeAsync();
    }

    async Task ToggleTheme()
    {
        var deviceCoordinator = JSInteropService;
        // ToggleDarkLightAsync returns the new theme name, and the device coordinator is told
        // whether it equals Dark.
        var theme = await Theme.ToggleDarkLightAsync();
        await deviceCoordinator.ApplyTheme(theme == ConstantStrings.Dark);
    }

    async Task PersistSelectedMode()
    {
        // Saves selectedMode under the SelectedTheme storage key.
        await StorageService.SetItem(ConstantStrings.SelectedTheme, selectedMode, true);
    }
}
