/*
 * Wraps the remote product, content, activation and exam endpoints behind async calls through an
 * injected request provider, passing the caller's token and unwrapping the entity or entity list
 * from each response. List queries share one pattern: a Serenity ListRequest starting at row 0
 * with detail columns, narrowed by an equality filter. Product retrieval is cached in a local EF
 * Core table, read unless a refresh is forced and replaced after each server fetch. Error handling
 * differs by method: some return null or an empty object on failure, others let exceptions reach
 * the caller.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using Serenity;
using Serenity.Services;
using System.Text.Encodings.Web;
using System.Text.Json.Nodes;

namespace ObroZa.Client.Core.Services;

public partial class ProductService : IProductService
{
    [AutoInject] private IRequestProvider requestProvider = default!;
    [AutoInject] private IProductController controller = default!;

    /// <summary>
    /// A new context is created for each read and each write instead of one being kept across
    /// calls.
    /// </summary>
    [AutoInject] IDbContextFactory<ClientAppDbContext> _dbContextFactory { get; set; } = default!;
    public async Task<List<RioModuleDto>> GetModulesAsync(string moduleListUrl)
    {
        return await requestProvider.GetAsync<List<RioModuleDto>>(moduleListUrl);
    }

    public async Task<List<RioContentDto>> GetContentsAsync(string contentListUrl)
    {
        return await requestProvider.GetAsync<List<RioContentDto>>(contentListUrl);
    }

    /// <summary>
    /// Filters the detail list by product id and user id, both under key names taken from
    /// AppConstants; exceptions from the request reach the caller.
    /// </summary>
    public async Task<List<RioContentDto>> GetContentList(int productId, string token, int UserId)
    {
        Serenity.Services.ListRequest listRequest = new Serenity.Services.ListRequest();
        listRequest.Skip = 0;
        listRequest.ColumnSelection = Serenity.Services.ColumnSelection.Details;

        Dictionary<string, object> filter = new Dictionary<string, object>();
        filter.Add(AppConstants.Activation_productId, productId);
        filter.Add(AppConstants.AppUserIdParam, UserId);
        listRequest.EqualityFilter = filter;

        var res = await requestProvider.PostAsync<Serenity.Services.ListResponse<RioContentDto>, Serenity.Services.ListRequest>(AppConstants.BaseUrl + AppConstants.Activation_DetailList_Url, listRequest, token);

        return res.Entities;
    }

    /// <summary>
    /// Any exception, and a null response, both come back as null, so callers must check for null.
    /// </summary>
    public async Task<List<EvtaBexDto>> GetActivatedProducts(string token)
    {
        try
        {
            Serenity.Services.ListRequest listRequest = new Serenity.Services.ListRequest();
            listRequest.Skip = 0;
            listRequest.ColumnSelection = Serenity.Services.ColumnSelection.Details;

            var res = await requestProvider.PostAsync<Serenity.Services.ListResponse<EvtaBexDto>, Serenity.Services.ListRequest>(AppConstants.BaseUrl + AppConstants.Activation_List_Url, listRequest, token);
            return res?.Entities;
        }
        catch (Exception ex)
        {
            return null;
        }
    }

    /// <summary>
    /// With forceRefresh false, the cached row whose Id equals productId is returned if one exists.
    /// Otherwise the server is asked: for productId 5 a request with EntityId "5" is posted.
    /// </summary>
    public async Task<ProductRetriveDto> GetProductRetrieve(int productId, string token, bool forceRefresh = false)
    {
        ProductRetriveDto res = null;
        if (forceRefresh)
        {
            res = null;
        }
        else
        {
            var ctx = await _dbContextFactory.CreateDbContextAsync();

            res = ctx.EvtaBexRetrive.FirstOrDefault(x => x.Id == productId);
        }

        // The forceRefresh test repeats here because with a refresh res is null anyway; the server
        // is called whenever nothing was cached.
        if (res == null || forceRefresh)
        {
            var prd = new ProductRetriveDto() { EntityId = productId.ToString() };
            try
            {
                res = await ProductResponse(prd, token);
                try
                {
                    var ctx = await _dbContextFactory.CreateDbContextAsync();

                    // ExecuteDeleteAsync clears every row of the table at once, not just this
                    // product's, so after a successful fetch the cache holds only the product just
                    // fetched.
                    await ctx.EvtaBexRetrive.ExecuteDeleteAsync();
                    await ctx.SaveChangesAsync();
                    await ctx.AddRangeAsync(res);
                    await ctx.SaveChangesAsync();
                }
                catch (Exception ex) { }
            }
            catch (Exception ex)
            {
                // A failed server call gives null instead of an exception.
                res = null;
            }
        }

        return res;
    }

    public async Task<ProductRetriveDto> ProductResponse(ProductRetriveDto productRetrive, string token)
    {
        // The request body is the DTO carrying only EntityId; the reply wraps the product in
        // EntityObjectDto, whose Entity is returned.
        var res = await requestProvider.PostAsyncV3<ProductRetriveDto, EntityObjectDto<ProductRetriveDto>>(AppConstants.BaseUrl + AppConstants.Product_Retrieve_Url, productRetrive, token: token);
        return res.Entity;
    }

    public async Task<ExamAttemptListDto> AddExamResponse(int ActivationId, int ContentId, string token)
    {
        try
        {
            // Only the activation id, content id and start time (current local time as a string)
            // carry values; every other field is sent as null, zero or false.
            var req = new GotoexamRequestDto
            {

                ActivationId = ActivationId,
                ContentId = ContentId,
                CourseName = null,
                DurationRemain = 0,
                EndDate = null,
                ExamAttemptId = 0,
                ExamAttemptSectionId = 0,
                ExamCode = null,
                ExamSectionId = 0,
                Instruction = null,
                IsSectionTimeFinished = false,
                MarksObtained = 0,
                NextExamSectionId = 0,
                ProductName = null,
                SectionInstruction = null,
                StartDate = DateTimeOffset.Now.ToString(),
                StudentDisplayName = null,
                TenantName = null,
                TotalMarks = 0,
                TimeRemainInMins = 0,
                TimeTaken = 0,
                TotalTime = 0
            };

            var res = await requestProvider.PostAsync<ExamAttemptListDto, GotoexamRequestDto>
              (AppConstants.BaseUrl + AppConstants.TheoryExam_Url, req, token);
            return res;
        }
        catch (Exception ex)
        {
            // On failure an empty ExamAttemptListDto is returned rather than null.
            return new ExamAttemptListDto();
        }
    }

    public async Task<MCQExamDto> GetExamAsync(string examUrl)
    {
        return await requestProvider.GetAsync<MCQExamDto>(examUrl);
    }

    public async Task<ExamSyncResponse> UploadExamData<T>(UploadExamData<T> examData, string token)
    {
        string url = "";

        // The endpoint follows the runtime type of Entity: an UploadStudentSheet goes to the
        // attempt update URL, and anything else, null included, goes to UploadExamData.
        if (examData.Entity is UploadStudentSheet)
        {
            url = AppConstants.ExamAttempt_Update_Url;
        }
        else
        {
            url = AppConstants.UploadExamData;
        }

        // The payload is serialized with Serenity's JSON helper and posted as a string.
        var res = await requestProvider.PostAsyncV2<ExamSyncResponse>(AppConstants.BaseUrl + url, Serenity.JSON.ToJson(examData), token);
        return res;
    }


    /// <summary>
    /// Lists attempts for one activation and content pair; exceptions reach the caller.
    /// </summary>
    public async Task<List<ExamAttemptsDto>> GetTheoryExamAttemptList(int ActivationId, int ContentId, string token)
    {
        Serenity.Services.ListRequest listRequest = new Serenity.Services.ListRequest();
        Dictionary<string, object> filter = new Dictionary<string, object>();
        filter.Add(AppConstants.ExamAttempt_ActivationId, ActivationId);
        filter.Add(AppConstants.ExamAttempt_ContentId, ContentId);
        listRequest.EqualityFilter = filter;
        listRequest.Skip = 0;
        listRequest.ColumnSelection = Serenity.Services.ColumnSelection.Details;

        var res = await requestProvider.PostAsync<Serenity.Services.ListResponse<ExamAttemptsDto>, Serenity.Services.ListRequest>(AppConstants.BaseUrl + AppConstants.ExamAttempt_List_Url, listRequest, token);

        return res.Entities;

    }

    public async Task<string> UploadFileAsync(string filePath, string token)
    {
        // Returns the string the provider gives back for the uploaded file.
        return await requestProvider.UploadFileAsync(AppConstants.BaseUrl + AppConstants.S3_Url, filePath, token);
    }

    public async Task<EntityObjectDto<T>> GetTheoryExamResponse<T>(int ActivationId, string token)
    {
        // The body is built by hand as a JSON object holding just the activation id.
        var req = new JsonObject
        {
            [AppConstants.ExamAttempt_ActivationId] = ActivationId
        }.ToJsonString();

        // This URL comes from formatting a template with the base URL, unlike the list calls,
        // which concatenate the base URL and a path.
        var res = await requestProvider.PostAsyncV2<EntityObjectDto<T>>
            (string.Format(AppConstants.ExamAttempt_Retrieve_Url, AppConstants.BaseUrl), req, token);

        return res;
    }

    public async Task<ExamSyncResponse> ConfirmAnswerSheetUpload(int ExamAttemptId, string token)
    {
        // The attempt id is sent under the same key constant used for activation ids, together
        // with the status value 4.
        var req = new JsonObject
        {
            [AppConstants.ExamAttempt_ActivationId] = ExamAttemptId,
            [AppConstants.ExamAttempt_Status] = 4
        }.ToJsonString();

        var res = await requestProvider.PostAsyncV2<ExamSyncResponse>(string.Format(AppConstants.ExamAttempt_ChangeStatus_Url, AppConstants.BaseUrl), req, token);

        return res;
    }
}
