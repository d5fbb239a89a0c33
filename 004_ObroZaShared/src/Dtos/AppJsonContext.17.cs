using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Dtos.PushNotification;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos;
// The source generator emits serialization metadata only for the types listed here, so a type that
// is missing fails when it goes through this context; no reflection fallback is used. Each closed
// generic, such as List<EvtaBexDto> or ListResponse<RioNotification>, needs its own entry even
// when its element type is already listed. Values typed as object, including those inside
// Dictionary<string, object>, are written by their runtime type, so that type must be listed too.
// PropertyNamingPolicy is Unspecified, so JSON names match the C# property names exactly and are
// not camel-cased; renaming a property changes the wire format unless JsonPropertyName pins it.
// The class must stay partial because the generator supplies its body.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
[JsonSerializable(typeof(Dictionary<string, object>))]
[JsonSerializable(typeof(UserDto))]
[JsonSerializable(typeof(SignInRequestDto))]
[JsonSerializable(typeof(SignInResponseDto))]
[JsonSerializable(typeof(RefreshRequestDto))]
[JsonSerializable(typeof(SignUpRequestDto))]
[JsonSerializable(typeof(EditUserDto))]
[JsonSerializable(typeof(Exceptions.RestErrorInfo))]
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

[JsonSerializable(typeof(List<DrateTo.ExamAttemptListDto>))]
[JsonSerializable(typeof(DrateTo.GotoexamRequestDto))]
[JsonSerializable(typeof(DrateTo.ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(List<DrateTo.ExamAttemptQuestionsDto>))]





//Server side dtos
[JsonSerializable(typeof(SignUpRequest))]
[JsonSerializable(typeof(Serenity.Services.ServiceRequest))]
[JsonSerializable(typeof(Serenity.Services.ServiceResponse))]
[JsonSerializable(typeof(Serenity.Services.RetrieveResponse<UserDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Exceptions.AuthErrorInfo))]
[JsonSerializable(typeof(TokenResponseDto))] 
[JsonSerializable(typeof(SubmitOtpRequestDto))]
[JsonSerializable(typeof(SubmitOtpResponseDto))]
[JsonSerializable(typeof(CourseCompletion))]
[JsonSerializable(typeof(Entity))]
[JsonSerializable(typeof(Activation))]

//server DTOs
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
[JsonSerializable(typeof(UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(EntityUsageResponse))]
[JsonSerializable(typeof(Entiti))]
[JsonSerializable(typeof(EqualityFilter))]
[JsonSerializable(typeof(Vod))]
[JsonSerializable(typeof(DeviceInstallationDto))]
[JsonSerializable(typeof(Serenity.Services.ListRequest))]
[JsonSerializable(typeof(Serenity.Services.ListResponse<RioNotification>))]
[JsonSerializable(typeof(Serenity.Services.ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]

public partial class AppJsonContext : JsonSerializerContext
{
}
