/*
 * Prepares a PDF for display on a page: from a page request it loads the stored analytics for the
 * content, product and user, and builds default records where none exist. It then checks the opens
 * balance, and only when that balance is positive it opens the file through the container service
 * and exposes it as PdfDocumentStream. The records and message set by OnPageRequestChanged2 stay
 * on the model for later reads. Close releases the stream and then the container, so it belongs
 * after a successful open.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Localization;
using ObroZa.Shared.Resources;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Windows.PageModels;

public partial class ShowPdfPageModel : ObservableObject
{
    /// <summary>
    /// These services carry AutoInject and are never assigned in this class; default! only
    /// suppresses the nullable warning.
    /// </summary>
    [AutoInject] private IBitDeviceCoordinator bitDeviceCoordinator = default!;
    [AutoInject] private IDataService dataService = default!;
    [AutoInject] private IStorageService storageService = default!;
    [AutoInject] private IContainerService storageSService = default!;

    /// <summary>
    /// ObservableProperty generates a PageRequest property with change notification from this
    /// field, and PdfDocumentStream is generated the same way from the field below.
    /// </summary>
    [ObservableProperty]
    private ShowPageRequest? pageRequest = default!;

    [ObservableProperty]
    private Stream? _pdfDocumentStream = default!;
    
    private EvtaBexDto? currentProduct;
    private RioContentDto? currentContent;

    public EvtaBexDto? CurrentProduct { 
        get { return currentProduct; } 
        set { currentProduct = value; } 
    }
    
    public RioContentDto? CurrentContent { 
        get { return currentContent; } 
        set { currentContent = value; } 
    }
    
    private ContentValidationTrackingModel? _contentValidationTrackingModel;

    public ContentValidationTrackingModel? contentValidationTrackingModel
    {
        get { return _contentValidationTrackingModel; }
        set { _contentValidationTrackingModel = value; }
    }
    private Analytics21? _analytics21;

    public Analytics21? analytics21
    {
        get { return _analytics21; }
        set { _analytics21 = value; }
    }

    private AnalyticsLog21? _analyticsLog21;

    public AnalyticsLog21? analyticsLog21
    {
        get { return _analyticsLog21; }
        set { _analyticsLog21 = value; }
    }
    private AnalyticsDetails21? _analyticsDetails21;

    public AnalyticsDetails21? analyticsDetails21
    {
        get { return _analyticsDetails21; }
        set { _analyticsDetails21 = value; }
    }
    private string? message;

    public string? Message
    {
        get { return message; }
        set { message = value; }
    }

    public ShowPdfPageModel()
    {
        // The null-conditional call does nothing when the coordinator is still null at
        // construction time.
        bitDeviceCoordinator?.SetSecure("");
    }

    public async Task OnPageRequestChanged2(ShowPageRequest? value)
    {
        try
        {
            // A null request returns before CurrentProduct and CurrentContent change, so they keep
            // the values of an earlier request.
            if (value is null) return;

            CurrentProduct = value.Product;
            CurrentContent = value.Content;

            // Expired products stop here after the current product and content are set, so no
            // analytics are read and no stream is opened.
            if (value.Product.IsExpired)
            {
                var title = string.Format(AppStrings.ProductIsExpired, value.Product.Name);
                return;
            }
            
            var dataService = this.dataService;
            // Reading .Value on a null id throws, and that exception is caught by the empty catch,
            // which ends the method silently.
            int contentId = currentContent.Id.Value;
            int productId = currentProduct.ProductId.Value;

            analytics21 = await dataService.GetAnalytics21ById(contentId,
                productId,
                Convert.ToInt32(await storageService.GetItem("UserId")),
                currentProduct.Id);
            
            // When no record is stored, an empty one is used, so its opens fields keep their
            // default values for the balance check.
            if (analytics21 == null)
            {
                analytics21 = new Analytics21
                {
                };
            }
            
            analyticsDetails21 = await dataService.GetAnalyticsDetailsById(
                value.Content.Id.Value,
                value.Content.ProductId,
                Convert.ToInt32(await storageService.GetItem("UserId")),
                value.Product.Id);

            // A new details record starts at zero opens, with an empty SyncId and the current
            // local time as its start.
            if (analyticsDetails21 == null)
            {
                analyticsDetails21 = new AnalyticsDetails21
                {
                    SyncId = Guid.Empty,
                    ActivationId = value.Product.Id,
                    ProductId = value.Content.ProductId,
                    ContentId = value.Content.Id.Value,
                    TenantId = value.Product.TenantId.Value,
                    UserId = Convert.ToInt32(await storageService.GetItem("UserId")),
                    OpensDetails = 0,
                    WatchTimeInSecondsDetails = 0,
                    StartDateTimeDetails = DateTime.Now,
                };
            }
            
            var deviceType = "Windows";

            bool isLaptop = await bitDeviceCoordinator.IsRunningOnLaptop();
            // A laptop is logged as WEB and any other device as MOVIL.
            var deviceIdeom = isLaptop ? "WEB" : "MOVIL";

            analyticsLog21 = new AnalyticsLog21
            {
                ActivationId = value.Product.Id,
                ProductId = value.Content.ProductId,
                ContentId = value.Content.Id.Value,
                ContentKey = value.Content.ContentKey,
                StartedAt = DateTime.Now,
                Sync = false,
                SyncId = Guid.Empty,
                TenantId = value.Product.TenantId.Value,
                UserId = Convert.ToInt32(await storageService.GetItem("UserId")),
                DeviceName = Environment.MachineName,
                DeviceIdeom = deviceIdeom,
                DeviceType = deviceType,
                PublicIpAddress =  "",
            };

            // The balance is built from the serial key's opens, the additional and consumed opens,
            // and the opens already counted in the details record.
            contentValidationTrackingModel = new ContentValidationTrackingModel(
                value.Product.SerialKeyOpens.Value, 
                analytics21.AdditionalOpens, 
                analytics21.ConsumedOpens, 
                analyticsDetails21.OpensDetails);

            // A zero or negative balance returns without opening the file, counting an open or
            // saving a log.
            if (contentValidationTrackingModel.OpensBalanceTotal <= 0)
            {
                Console.WriteLine(contentValidationTrackingModel.OpensBalanceTotalTitle, 
                    contentValidationTrackingModel.OpensBalanceTotalMessage, RpStrings.Ok);
                return;
            }
            
            Message = contentValidationTrackingModel.OpensBalanceTotalMessage;

            // The container is opened first because the stream is then read from the container's
            // filename.
            storageSService.Open(value.FilePath, "r", false);

            PdfDocumentStream = storageSService.OpenFile(storageSService.filename, "r", "");

            // The counter rises only after the stream is obtained, so an open that throws leaves
            // the count unchanged.
            analyticsDetails21.OpensDetails += 1;
            analyticsDetails21.EndDateTimeDetails = DateTime.Now;
            
            analyticsLog21.EndedAt = DateTime.Now;

            // Only the log record is passed to the data service here, while the updated details
            // record stays on the model.
            this.dataService.SaveAnalyticsLog(analyticsLog21);
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// The stream is closed before the container, without forcing it.
    /// </summary>
    private void Close()
    {
        // Reading the property once lets the null check and Close act on the same reference.
        var pdfDocumentStream = PdfDocumentStream;
        if (pdfDocumentStream is not null)
        {
            pdfDocumentStream.Close();
        }

        var iContainerService = storageSService;
        // A null container ends Close after the stream has been handled.
        if (iContainerService is null) return;

        iContainerService.Close(force: false);
    }
}
