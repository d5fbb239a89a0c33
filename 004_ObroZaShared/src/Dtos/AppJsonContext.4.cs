/*
 * Declares a source-generated System.Text.Json serialization context that lists, by attribute, the
 * DTO, request, response and collection types the shared code exchanges as JSON. At build time the
 * System.Text.Json source generator reads the JsonSerializable attributes and writes metadata for
 * each listed type into the generated half of this partial class. Callers then pass
 * AppJsonContext.Default, or one of its generated typed properties, to JsonSerializer instead of
 * relying on runtime reflection. Only types listed here, and the types reachable through their
 * members, get metadata from this context. Supporting a new payload type therefore means adding
 * one more attribute line below, while the class body itself stays empty.
 */
using ObroZa.Shared.Dtos.Content;
using Serenity.Configuration;
using Serenity.Services;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos
{
    
// An Unspecified naming policy keeps each property's JSON name exactly as it is declared in C#, so
// no camelCase conversion takes place. Changing this setting would rename the fields on the wire
// for every type below at once. The generator treats each closed generic, such as List<EvtaBexDto>
// or ListResponse<EvtaBexDto>, as a separate type that needs its own entry, which is why the lists
// are listed next to their element types. Registering object and Dictionary<string, object> lets
// values typed as object be written by their runtime type, and that runtime type must itself be
// listed here.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
[JsonSerializable(typeof(Dictionary<string, object>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.UserDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignInRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignInResponseDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.RefreshRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignUpRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.EditUserDto))]
[JsonSerializable(typeof(ObroZa.Shared.Exceptions.RestErrorInfo))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SendConfirmationEmailRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SendResetPasswordEmailRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordRequestDto))]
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
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignUpRequest))]
[JsonSerializable(typeof(ServiceRequest))]
[JsonSerializable(typeof(ServiceResponse))]
[JsonSerializable(typeof(RetrieveResponse<ObroZa.Shared.Dtos.Identity.UserDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Exceptions.AuthErrorInfo))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.TokenResponseDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SubmitOtpRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SubmitOtpResponseDto))]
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
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(EntityUsageResponse))]
[JsonSerializable(typeof(Entiti))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EqualityFilter))]
[JsonSerializable(typeof(Vod))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto))]
[JsonSerializable(typeof(ListRequest))]
[JsonSerializable(typeof(ListResponse<Shared.Dtos.Notifications.RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ForgotPasswordDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext
{
}
}
