/*
 * Decides whether a content container file may be played on this device by the signed-in user, and
 * returns a list of pass/fail results. ValidateAllAsync reads the device id and the stored user
 * id, reads the container's content info, then looks up the subscribed product and the subscribed
 * content in the local database. Each lookup first fills its local cache from the product service
 * if that cache is empty. The first failed lookup returns a single result. Otherwise the device
 * and content validations each add one result. GetSubscribedContent reads SubscribedProduct, so
 * the product lookup must run first.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.Contracts.Validation;
using ObroZa.Shared.Dtos;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Services.Contracts;
using System.Linq;

namespace ObroZa.Client.Core.Services;

public partial class ValidationService : IValidationService
{
    [AutoInject] private IBitDeviceCoordinator bitDeviceCoordinator = default!;
    [AutoInject] IDbContextFactory<ClientAppDbContext> appDbContextFactory = default!;
    [AutoInject] IContainerService containerService = default!;
    [AutoInject] IStorageService storageService = default!;
    [AutoInject] IAuthTokenProvider authTokenProvider = default!;
    [AutoInject] IProductService productService = default!;

    /// <summary>
    /// Rebuilt on each call that passes all three lookups, so it never carries validations over
    /// between calls.
    /// </summary>
    List<IValidation> validationList = default!;

    private string DeviceId;
    private int UserId;

    /// <summary>
    /// These properties are not cleared at the start of a call. After an early return, any property
    /// that was not reached keeps the value from the previous call.
    /// </summary>
    public EvtaBexDto? SubscribedProduct { get; set; } = null;
    public RioContentDto? SubscribedContent { get; set; } = null;
    public RioContentInfoDto? ContentInformation { get; set; } = null;

    /// <summary>
    /// A fully successful pass returns two results: device first, then content. An exception adds a
    /// "301" result after any results already collected.
    /// </summary>
    public async Task<List<ValidationResultDto>> ValidateAllAsync(string filePath)
    {
        var validationResultList = new List<ValidationResultDto>();
        try
        {
            // Used as the DeviceKey match in the product lookup.
            DeviceId = await bitDeviceCoordinator.GetDeviceId();

            var deviceId = await storageService.GetItem("UserId");

            // The product and content lookups match on the signed-in user's id. A value that is
            // not numeric throws, and the catch block reports it as code "301". A null value
            // converts to 0.
            UserId = Convert.ToInt32(deviceId);

            // A null result ends the call here with code "400". The product and content steps are
            // skipped.
            ContentInformation = containerService.GetContentInfo(filePath, "");

            if (ContentInformation == null)
            {
                validationResultList.Add(new ValidationResultDto { IsValid = false, Code = "400", Message = "Container içerik dosyası okunamadı." });

                return validationResultList;
            }

            // A product matches only when its device key, product id and user id all match. A
            // subscription held on another device yields "404".
            SubscribedProduct = await this.GetSubscribedProduct(DeviceId, ContentInformation.ProductId, UserId);

            if (SubscribedProduct == null)
            {
                validationResultList.Add(new ValidationResultDto { IsValid = false, Code = "404", Message = $"Klasörü seçtiğiniz içeriğe abone olmanız gerekiyor. Kurs Adı: {ContentInformation.ProductName} - Kurs Kodu: {ContentInformation.ProductCode}" });

                return validationResultList;
            }

            SubscribedContent = await this.GetSubscribedContent(ContentInformation.ProductId, ContentInformation.ContentId, UserId);

            if (SubscribedContent == null)
            {
                validationResultList.Add(new ValidationResultDto { IsValid = false, Code = "404", Message = $"İçeriği oynatabilmek için öncelikle açık olması gerekiyor." });

                return validationResultList;
            }

            // The order of this list sets the order of the results returned.
            validationList = new List<IValidation>
            {
                new DeviceValidation(bitDeviceCoordinator, SubscribedProduct),
                new ContentValidation(SubscribedProduct, SubscribedContent, ContentInformation.ContentId)
            };

            foreach (var validation in validationList)
            {
                validationResultList.Add(await validation.ValidateAsync());
            }
        }
        catch (Exception ex)
        {
            validationResultList.Add(new ValidationResultDto { IsValid = false, Code = "301", Message = ex.Message });
        }

        return validationResultList;
    }

    /// <summary>
    /// Opens its own short-lived context. The cache is filled only when the EvtaBexs table has no
    /// rows at all.
    /// </summary>
    private async Task<EvtaBexDto?> GetSubscribedProduct(string? deviceId, int productId, int userId)
    {
        using var context = await appDbContextFactory.CreateDbContextAsync();

        // Any existing row skips the fetch, even one for another user or device. Such a user then
        // gets null from the query below.
        if (!context.EvtaBexs.Any())
        {
            var accessToken = await authTokenProvider.GetAccessTokenAsync();
            var productList = await productService.GetActivatedProducts(accessToken);
            await context.EvtaBexs.AddRangeAsync(productList);

            await context.SaveChangesAsync();
        }

        // Returns null when nothing matches. With duplicate matches, only the first is returned.
        var product = await context.EvtaBexs.Where(q => q.DeviceKey == deviceId && q.ProductId == productId && q.UserId == userId)
                .FirstOrDefaultAsync();

        return product;
    }

    private async Task<RioContentDto?> GetSubscribedContent(int productId, int contentId, int userId)
    {
        using var context = await appDbContextFactory.CreateDbContextAsync();

        // The content cache fills only when it holds no rows for this product and user and the
        // subscribed product has a file path. This relies on SubscribedProduct having been set by
        // the product step, which returns early when no product is found.
        if (!context.RioContents.Any(q => q.ProductId == productId && q.LocalUserId == userId) && !string.IsNullOrEmpty(SubscribedProduct!.ProductS3FilePath))
        {
            var contentList = await productService.GetContentsAsync(SubscribedProduct!.ProductS3FilePath);

            // When the service returns a null or empty list, nothing is saved. The cache check
            // above then triggers another fetch on the next call.
            if (contentList != null && contentList.Count > 0)
            {
                // Tags each row with the user id so that the cache check and the lookup below find
                // these rows.
                contentList.ForEach(c => c.LocalUserId = userId);

                await context.AddRangeAsync(contentList);

                await context.SaveChangesAsync();
            }
        }

        // Matches on the content's Id, using the container's ContentId. A missing row gives the
        // second "404" result.
        var content = await context.RioContents.Where(q => q.ProductId == productId && q.Id == contentId && q.LocalUserId == userId)
                .FirstOrDefaultAsync();

        return content;
    }
}
