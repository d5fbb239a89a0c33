/*
 * Declares a System.Text.Json source-generated serializer context for the app's request, response
 * and content DTOs, plus Serenity service request and response types. Each JsonSerializable
 * attribute makes the generator emit compile-time serialization metadata for exactly that type,
 * and the generator fills in the rest of this partial class. Code can then pass the generated type
 * info to JsonSerializer instead of relying on reflection at run time.
 */
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using Serenity.Services;
using System.Text.Json.Serialization;
namespace ObroZa.Shared.Dtos;

// Unspecified applies no naming policy, so each JSON property name is the C# property name exactly
// as declared, with no camelCase conversion, and payloads must use those same names. Metadata
// exists only for the exact types listed. A closed generic needs its own entry, which is why
// List<EvtaBexDto> and ListResponse<EvtaBexDto> are registered alongside EvtaBexDto. A list of any
// unlisted element type has no metadata through this context and cannot be serialized with it. The
// object and Dictionary<string,object> entries cover values whose declared type is object. The
// concrete run-time type of such a value still needs its own entry here.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
[JsonSerializable(typeof(Dictionary<string,object>))] 
[JsonSerializable(typeof(UserDto))]
[JsonSerializable(typeof(SignInRequestDto))]
[JsonSerializable(typeof(SignInResponseDto))]
[JsonSerializable(typeof(RefreshRequestDto))]
[JsonSerializable(typeof(SignUpRequestDto))]
[JsonSerializable(typeof(EditUserDto))]
[JsonSerializable(typeof(RestErrorInfo))]
[JsonSerializable(typeof(SendConfirmationEmailRequestDto))]
[JsonSerializable(typeof(ConfirmEmailRequestDto))]
[JsonSerializable(typeof(SendResetPasswordEmailRequestDto))]
[JsonSerializable(typeof(ResetPasswordRequestDto))]
[JsonSerializable(typeof(EvtaBexDto))]
[JsonSerializable(typeof(List<EvtaBexDto>))]
[JsonSerializable(typeof(EvtaBexJsonDto))]
[JsonSerializable(typeof(List<EvtaBexJsonDto>))]
[JsonSerializable(typeof(WelsatroModuleDto))]
[JsonSerializable(typeof(List<WelsatroModuleDto>))]
[JsonSerializable(typeof(WelsatroContentDto))]
[JsonSerializable(typeof(List<WelsatroContentDto>))]
[JsonSerializable(typeof(SerialKeyActivationDto))]
[JsonSerializable(typeof(ActivateCouponCodeDto))]
[JsonSerializable(typeof(SerialKeyActivationResponseDto))]
[JsonSerializable(typeof(ActivationRetriveDto))]
[JsonSerializable(typeof(ActivateCouponCodeRetriveResponceDto))]
[JsonSerializable(typeof(Analytics21))]
[JsonSerializable(typeof(AnalyticsDetails21))]
[JsonSerializable(typeof(AnalyticsLog21))]
[JsonSerializable(typeof(DailyProductConsumption))]
[JsonSerializable(typeof(AnalyticsLogforweek21))]
[JsonSerializable(typeof(SerialkeyRegisterDto))]
[JsonSerializable(typeof(SerialkeyDeregisterDto))]
[JsonSerializable(typeof(List<Analytics21>))]
[JsonSerializable(typeof(List<AnalyticsDetails21>))]
[JsonSerializable(typeof(List<AnalyticsLog21>))]
[JsonSerializable(typeof(List<ExamAttemptListDto>))]
[JsonSerializable(typeof(GotoexamRequestDto))]
[JsonSerializable(typeof(ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(List<ExamAttemptQuestionsDto>))]
[JsonSerializable(typeof(SignUpRequest))]
[JsonSerializable(typeof(ServiceRequest))]
[JsonSerializable(typeof(ServiceResponse))]
[JsonSerializable(typeof(RetrieveResponse<UserDto>))]
[JsonSerializable(typeof(AuthErrorInfo))]
[JsonSerializable(typeof(TokenResponseDto))]
[JsonSerializable(typeof(SubmitOtpRequestDto))]
[JsonSerializable(typeof(SubmitOtpResponseDto))]
[JsonSerializable(typeof(CourseCompletion))]
[JsonSerializable(typeof(Entity))]
[JsonSerializable(typeof(Activation))]
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(ServerDateTime))]
[JsonSerializable(typeof(SaveRequest<UserInactiveLogRequestDto>))]
[JsonSerializable(typeof(SaveResponse))]
[JsonSerializable(typeof(ListResponse<EvtaBexDto>))]
[JsonSerializable(typeof(EqualityfilterforActivation))]
[JsonSerializable(typeof(ActivationListDto))]
[JsonSerializable(typeof(UserInactiveLogResponseDto))]
[JsonSerializable(typeof(UpdateProfileRequestDto))]
[JsonSerializable(typeof(UpdateProfileResponseDto))]
[JsonSerializable(typeof(UnblockRequest))]
[JsonSerializable(typeof(SerialkeyRegisterRequest))]
[JsonSerializable(typeof(UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(EntityUsageResponse))]
[JsonSerializable(typeof(Entiti))]
[JsonSerializable(typeof(EqualityFilter))]
[JsonSerializable(typeof(Vod))]
[JsonSerializable(typeof(DeviceInstallationDto))]
[JsonSerializable(typeof(ListRequest))]
[JsonSerializable(typeof(ListResponse<WelsatroNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext { }
