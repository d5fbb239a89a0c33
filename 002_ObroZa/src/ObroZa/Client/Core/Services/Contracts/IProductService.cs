using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using Serenity.Services;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IProductService
{
    Task<List<EvtaBexDto>> GetActivatedProducts(string token);
    Task<List<RioContentDto>> GetContentList(int productId,string token,int UserId);
    Task<List<RioModuleDto>> GetModulesAsync(string moduleListUrl);
    Task<List<RioContentDto>> GetContentsAsync(string contentListUrl);
    /// <summary>
    /// forceRefresh defaults to false, which lets the implementation answer from a stored copy.
    /// </summary>
    Task<ProductRetriveDto> GetProductRetrieve(int productId, string token, bool forceRefresh = false);
    Task<ProductRetriveDto> ProductResponse(ProductRetriveDto productRetrive,string token);
    Task<ExamAttemptListDto> AddExamResponse(int ActivationId, int ContentId, string token);
    Task<MCQExamDto> GetExamAsync(string examUrl);
    /// <summary>
    /// Generic over the answer payload, which is wrapped in UploadExamData.
    /// </summary>
    Task<ExamSyncResponse> UploadExamData<T>(UploadExamData<T> examData, string token);

    Task<List<ExamAttemptsDto>> GetTheoryExamAttemptList(int ActivationId,int ContentId,string token);
    Task<string> UploadFileAsync(string filePath, string token);
    Task<EntityObjectDto<T>> GetTheoryExamResponse<T>(int ActivationId,string token);
    /// <summary>
    /// Confirms an upload by attempt id once the file upload has returned.
    /// </summary>
    Task<ExamSyncResponse> ConfirmAnswerSheetUpload(int ExamAttemptId,string token);
    /// <summary>
    /// The stored exam contents of each unexpired activation registered on this device, keyed by
    /// activation id and product title. A blank device key throws FormatException.
    /// </summary>
    Task<Dictionary<Tuple<int, string>, List<RioContentDto>>> GetImgRioContentByDeviceKey(string deviceKey);
    /// <summary>
    /// The stored activation with this id, or null when none is stored.
    /// </summary>
    Task<EvtaBexDto?> GetProduct(int id);
    /// <summary>
    /// Whether the user holds an unexpired activation with this id, from the stored activations.
    /// </summary>
    Task<IsBoughtProductResult> IsBoughtProductAsync(int id, string? userId);
}

/// <summary>
/// IsBought is set only when IsSuccess is true; ErrorMessage says why a check failed.
/// </summary>
public record IsBoughtProductResult(bool IsSuccess, bool? IsBought, string? ErrorMessage);
