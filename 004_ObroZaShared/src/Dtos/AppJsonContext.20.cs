using Microsoft.AspNetCore.Http;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using ObroZa.Shared.Services;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using Telerik.SvgIcons;


namespace ObroZa.Shared.Dtos
{
    // Property names go out exactly as declared, with no camel-casing, so both sides must keep the
    // same casing or fields will not match. Only the types listed below get generated metadata;
    // passing this context's options for any unlisted type, including a new List<T> or
    // ListResponse<T> wrapper, fails at runtime instead of falling back to reflection. Closed
    // generic types such as List<EvtaBexDto> and ListResponse<MinSupportVersion> each need
    // their own entry, because an entry for the element type does not cover the wrapper. The
    // object and Dictionary<string, object> entries let loosely typed payloads pass, but values
    // inside them are only written with metadata for types that also appear in this list. When
    // adding a new data contract, register it here and also register every collection or Serenity
    // request and response shape that will carry it.
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]  // Use property names as-is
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

    [JsonSerializable(typeof(Serenity.Services.ServiceRequest))]
    [JsonSerializable(typeof(Serenity.Services.ServiceResponse))]
    [JsonSerializable(typeof(Serenity.Services.RetrieveResponse<UserDto>))]
    [JsonSerializable(typeof(AuthErrorInfo))]
    [JsonSerializable(typeof(TokenResponseDto))]
    [JsonSerializable(typeof(SubmitOtpRequestDto))]
    [JsonSerializable(typeof(SubmitOtpResponseDto))]
    [JsonSerializable(typeof(CourseCompletion))]
    [JsonSerializable(typeof(Entity))]
    [JsonSerializable(typeof(Activation))]
    [JsonSerializable(typeof(object))]
    [JsonSerializable(typeof(ServerDateTime))]
    [JsonSerializable(typeof(Serenity.Services.SaveRequest<UserInactiveLogRequestDto>))]
    [JsonSerializable(typeof(Serenity.Services.SaveResponse))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<EvtaBexDto>))]
    [JsonSerializable(typeof(EqualityfilterforActivation))]
    [JsonSerializable(typeof(ActivationListDto))]
    [JsonSerializable(typeof(UserInactiveLogResponseDto))]
    [JsonSerializable(typeof(UpdateProfileRequestDto))]
    [JsonSerializable(typeof(UpdateProfileResponseDto))]
    [JsonSerializable(typeof(UnblockRequest))]
    [JsonSerializable(typeof(SerialkeyRegisterRequest))]

    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto))]

    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EntityUsageResponse))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Entiti ))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EqualityFilter))]

    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Vod))]

    [JsonSerializable(typeof(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto))]
    [JsonSerializable(typeof(Serenity.Services.ListRequest))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<MinSupportVersion>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ForgotPasswordDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordDto))]

    public partial class AppJsonContext : JsonSerializerContext
    {
    }
}
