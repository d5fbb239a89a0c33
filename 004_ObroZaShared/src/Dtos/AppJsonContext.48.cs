/*
 * Gives System.Text.Json compile-time serialization metadata for the request, response and list
 * types the shared code sends and receives, so they can be converted to and from JSON without
 * runtime reflection. Each JsonSerializable attribute makes the source generator add metadata for
 * one type to the partial AppJsonContext. Callers pass this context, or one of its generated
 * type-info properties, to JsonSerializer. A type that is not listed has no metadata here, so
 * serializing it through this context fails. That includes a new DTO, or a new closed generic such
 * as a List or ListResponse of a new type. Every new DTO that goes over the wire needs its own
 * attribute.
 */
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using Serenity.Services;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos
{
    // Each closed generic type is registered on its own, which is why a DTO and its List form both
    // appear. For example, EvtaBexDto, List<EvtaBexDto> and ListResponse<EvtaBexDto> are three
    // separate entries. Registering object and Dictionary<string, object> covers loosely typed
    // values. When one of these is serialized, the runtime type of the value is used, and that
    // type also needs an entry here. The Unspecified naming policy writes property names exactly
    // as declared in C#, with no camel-casing, so renaming a DTO property changes its JSON key.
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
    [JsonSerializable(typeof(ListResponse<RioNotification>))]
    [JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
    [JsonSerializable(typeof(ForgotPasswordDto))]
    [JsonSerializable(typeof(ResetPasswordDto))]
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
    public partial class AppJsonContext : JsonSerializerContext { }
}
