/*
 * Builds a compile-time System.Text.Json serialization context for the app's request, response and
 * content DTOs, including several Serenity service wrappers. Each JsonSerializable attribute below
 * tells the source generator to emit metadata for that exact type and for the types reachable
 * through its properties. Closed generics such as List<EvtaBexDto> or
 * ListResponse<MinSupportVersion> must each be listed on their own, because the generator does not
 * infer them from the element type. The class body stays empty because the generator supplies the
 * rest of the partial class, including a static Default instance and a typed JsonTypeInfo property
 * per registered type. A type absent from this list has no generated metadata here, so serializing
 * it through this context fails at run time instead of falling back to reflection.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Serenity.Services;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
namespace ObroZa.Shared.Dtos;

// Unspecified means no naming policy is set, so JSON keys match the C# property names exactly
// unless a property carries its own JsonPropertyName attribute. Values typed as object, such as
// those in Dictionary<string, object>, are serialized according to their runtime type. That
// runtime type therefore also needs an entry in this list.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
[JsonSerializable(typeof(Dictionary<string, object>))]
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
    [JsonSerializable(typeof(RioModuleDto))]
    [JsonSerializable(typeof(List<RioModuleDto>))]
    [JsonSerializable(typeof(RioContentDto))]
    [JsonSerializable(typeof(List<RioContentDto>))]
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
    [JsonSerializable(typeof(ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>))]
    [JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
    [JsonSerializable(typeof(ForgotPasswordDto))]
    [JsonSerializable(typeof(ResetPasswordDto))]
    public partial class AppJsonContext : JsonSerializerContext
    {

    }
