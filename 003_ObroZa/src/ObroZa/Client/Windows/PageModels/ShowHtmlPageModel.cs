/*
 * Backs a page that shows HTML content and counts how often it is opened. PageRequestChanged stops
 * at an expired product. Otherwise it loads or creates an Analytics21 summary and an
 * AnalyticsDetails21 record for the content, starts an AnalyticsLog21 entry and builds a
 * ContentValidationTrackingModel from the open counts. Only with a positive open balance does it
 * put the HTML URI in Source, count the open and save the details and log. The analytics
 * properties are replaced on every request, and OnPageDisappearing closes the player that produced
 * Source.
 */
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Services.Contracts;
using System.Windows;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;

namespace ObroZa.Client.Windows.PageModels;

public partial class ShowHtmlPageModel : ObservableObject
{
    [AutoInject] private IFilePlayerService browsePlayerService = default!;

    [ObservableProperty] private ShowPageRequest? pageRequest;

    [ObservableProperty] public string? source;

    [ObservableProperty] public bool isLoading = false;

    [AutoInject] private IBitDeviceCoordinator bitDeviceCoordinator = default!;
    [AutoInject] private IDataService dataService = default!;
    [AutoInject] IStorageService storageService = default!;
    [AutoInject] IContainerService containerService = default!;

    /// <summary>
    /// These are set only on the expired-product path, so a valid request leaves them as they were.
    /// </summary>
    private EvtaBexDto? _currentProduct;
    private RioContentDto? _currentContent;

    public EvtaBexDto? CurrentProduct { get => _currentProduct; set => _currentProduct = value; }
    public RioContentDto? CurrentContent { get => _currentContent; set => _currentContent = value; }

    private ContentValidationTrackingModel _contentValidationTrackingModel;
    private Analytics21 _analytics21;
    private AnalyticsLog21 _analyticsLog21;
    private AnalyticsDetails21 _analyticsDetails21;
    private ICommand _pageDisappearingCommand;

    public ContentValidationTrackingModel contentValidationTrackingModel
    {
        get => _contentValidationTrackingModel;
        set => _contentValidationTrackingModel = value;
    }
    public Analytics21 analytics21
    {
        get => _analytics21;
        set => _analytics21 = value;
    }
    public AnalyticsLog21 analyticsLog21
    {
        get => _analyticsLog21;
        set => _analyticsLog21 = value;
    }
    public AnalyticsDetails21 analyticsDetails21
    {
        get => _analyticsDetails21;
        set => _analyticsDetails21 = value;
    }
    public ICommand PageDisappearingCommand
    {
        get => _pageDisappearingCommand;
        private set => _pageDisappearingCommand = value;
    }

    public ShowHtmlPageModel()
    {
        bitDeviceCoordinator?.SetSecure("");
    }

    /// <summary>
    /// Every exception inside is caught and shown in a message box, so this method does not fault
    /// for its caller.
    /// </summary>
    public async Task PageRequestChanged(ShowPageRequest value)
    {
        try
        {
            if (value is not null)
            {
                // An expired product only records the product and content and warns the user. No
                // analytics are read or written, and Source keeps its previous value.
                if (value.Product.IsExpired is true)
                {
                    CurrentProduct = value.Product;
                    CurrentContent = value.Content;
                    string messageOpen = string.Format("A validade do Obroza com o serial '{0}' expirou, por favor entre em contato com seu prestador para atualizar a licença", value.Product.Name);
                    MessageBox.Show("Acesso inválido : \n\n", messageOpen);
                    return;
                }

                var _dataService = dataService;
                var productId = value.Content.Id.Value;
                var contentProductId = value.Content.ProductId;

                // Convert.ToInt32 turns a null stored value into 0. A non-numeric value throws and
                // ends in the catch below.
                var analyticsId = Convert.ToInt32(await storageService.GetItem("OfflineAnalyticsId"));

                analytics21 = await _dataService.GetAnalytics21ById(productId, contentProductId, analyticsId, value.Product.Id);

                // A fresh summary keeps default open counts, so the tracking model can still read
                // AdditionalOpens and ConsumedOpens.
                if (analytics21 == null)
                {
                    analytics21 = new Analytics21();
                }

                // After this swap, both lookups receive the content id first and the content's
                // product id second.
                _dataService = dataService;
                contentProductId = value.Content.Id.Value;
                productId = value.Content.ProductId;

                var analyticsId2 = Convert.ToInt32(await storageService.GetItem("OfflineAnalyticsId"));

                analyticsDetails21 = await _dataService.GetAnalyticsDetailsById(contentProductId, productId, analyticsId2, value.Product.Id);
                // When no details are stored, the new record starts at zero opens and zero watch
                // time and is keyed by activation, product, content and tenant.
                if (analyticsDetails21 is null)
                {
                    analyticsDetails21 = new AnalyticsDetails21
                    {
                        SyncId = Guid.Empty,
                        ActivationId = value.Product.Id,
                        ProductId = value.Content.ProductId,
                        ContentId = value.Content.Id.Value,
                        TenantId = value.Product.TenantId.Value,
                        UserId = Convert.ToInt32(await storageService.GetItem("OfflineAnalyticsId")),
                        OpensDetails = 0,
                        WatchTimeInSecondsDetails = 0,
                        StartDateTimeDetails = DateTime.Now
                    };
                }

                string deviceType = "EXPLORER";
                var isRunningOnLaptop = await bitDeviceCoordinator.IsRunningOnLaptop();
                // The device type is fixed and only the idiom varies: NOTEBOOK when the
                // coordinator reports a laptop, DESKTOP otherwise.
                var deviceIdeom = isRunningOnLaptop is true ? "NOTEBOOK" : "DESKTOP";

                // The log entry starts now, but it gets EndedAt and is saved only when the content
                // actually opens.
                analyticsLog21 = new AnalyticsLog21
                {
                    ContentId = value.Content.Id.Value,
                    ActivationId = value.Product.Id,
                    ContentKey = value.Content.ContentKey,
                    TenantId = value.Product.TenantId.Value,
                    UserId = Convert.ToInt32(await storageService.GetItem("OfflineAnalyticsId")),
                    ProductId = value.Content.ProductId,
                    DeviceType = deviceType,
                    DeviceIdeom = deviceIdeom,
                    DeviceName = Environment.MachineName,
                    PublicIpAddress = "127.0.0.1",
                    Sync = false,
                    SyncId = Guid.Empty,
                    StartedAt = DateTimeOffset.Now
                };

                // The model derives the balance from the serial key's allowed opens, the summary's
                // additional and consumed opens, and this content's opens so far.
                contentValidationTrackingModel = new ContentValidationTrackingModel(value.Product.SerialKeyOpens.Value, analytics21.AdditionalOpens, analytics21.ConsumedOpens, analyticsDetails21.OpensDetails);

                // With no balance left, the user sees the model's message and nothing is saved, so
                // the refused attempt is not counted.
                if (contentValidationTrackingModel.OpensBalanceTotal <= 0)
                {
                    MessageBox.Show(contentValidationTrackingModel.OpensBalanceTotalMessage, contentValidationTrackingModel.OpensBalanceTotalTitle);
                }
                else
                {
                    // Source is set before the count changes. For example, OpensDetails goes from
                    // 3 to 4 and EndDateTimeDetails is stamped for this open.
                    Source = await browsePlayerService.GetHtmlUri(value.FilePath, containerService);
                    analyticsDetails21.OpensDetails += 1;
                    analyticsDetails21.EndDateTimeDetails = DateTime.Now;

                    _dataService.SaveAnalyticsDetails(analyticsDetails21);

                    analyticsLog21.EndedAt = DateTimeOffset.Now;
                    _dataService.SaveAnalyticsLog(analyticsLog21);
                }
            }
        }
        catch (Exception ex)
        {
            // Only the message is shown, and any record not yet saved when the failure happened is
            // dropped.
            MessageBox.Show(ex.Message);
        }
    }

    public void OnPageDisappearing()
    {
        // Closes the player service that supplied the HTML URI.
        browsePlayerService.CloseAsync();
    }
}
