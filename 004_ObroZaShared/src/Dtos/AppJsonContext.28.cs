#pragma warning disable
namespace ObroZa.Shared.Dtos;

using System.Buffers;
using System.Buffers.Text;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;

// With the naming policy left unspecified, no name conversion is applied: a property named
// UserName is written and read as the key "UserName", not "userName". Case-insensitive matching is
// not switched on here, so incoming keys must match that casing exactly. Sending a new DTO as a
// top-level value means adding an attribute here; otherwise it has no metadata in this context. A
// type reached only as a declared property of a listed type is picked up by the generator. Values
// held in object or Dictionary<string, object> need their runtime type listed to be serialized.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
[JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, object>))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.UserDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SignInRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SignInResponseDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.RefreshRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SignUpRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.EditUserDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Exceptions.RestErrorInfo))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SendConfirmationEmailRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SendResetPasswordEmailRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.ResetPasswordRequestDto))]
[JsonSerializable(typeof(global::EvtaBexDto))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::EvtaBexDto>))]
[JsonSerializable(typeof(global::EvtaBexJsonDto))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::EvtaBexJsonDto>))]
[JsonSerializable(typeof(global::WelsatroModuleDto))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::WelsatroModuleDto>))]
[JsonSerializable(typeof(global::WelsatroContentDto))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::WelsatroContentDto>))]
[JsonSerializable(typeof(global::SerialKeyActivationDto))]
[JsonSerializable(typeof(global::ActivateCouponCodeDto))]
[JsonSerializable(typeof(global::SerialKeyActivationResponseDto))]
[JsonSerializable(typeof(global::ActivationRetriveDto))]
[JsonSerializable(typeof(global::ActivateCouponCodeRetriveResponceDto))]
[JsonSerializable(typeof(global::Analytics21))]
[JsonSerializable(typeof(global::AnalyticsDetails21))]
[JsonSerializable(typeof(global::AnalyticsLog21))]
[JsonSerializable(typeof(global::DailyProductConsumption))]
[JsonSerializable(typeof(global::AnalyticsLogforweek21))]
[JsonSerializable(typeof(global::SerialkeyRegisterDto))]
[JsonSerializable(typeof(global::SerialkeyDeregisterDto))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::Analytics21>))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::AnalyticsDetails21>))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::AnalyticsLog21>))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto>))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SignUpRequest))]
[JsonSerializable(typeof(global::Serenity.Services.ServiceRequest))]
[JsonSerializable(typeof(global::Serenity.Services.ServiceResponse))]
[JsonSerializable(typeof(global::Serenity.Services.RetrieveResponse<global::ObroZa.Shared.Dtos.Identity.UserDto>))]
[JsonSerializable(typeof(global::ObroZa.Shared.Exceptions.AuthErrorInfo))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.TokenResponseDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SubmitOtpRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SubmitOtpResponseDto))]
[JsonSerializable(typeof(global::CourseCompletion))]
[JsonSerializable(typeof(global::Entity))]
[JsonSerializable(typeof(global::Activation))]
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(global::ServerDateTime))]
[JsonSerializable(typeof(global::Serenity.Services.SaveRequest<global::UserInactiveLogRequestDto>))]
[JsonSerializable(typeof(global::Serenity.Services.SaveResponse))]
[JsonSerializable(typeof(global::Serenity.Services.ListResponse<global::EvtaBexDto>))]
[JsonSerializable(typeof(global::EqualityfilterforActivation))]
[JsonSerializable(typeof(global::ActivationListDto))]
[JsonSerializable(typeof(global::UserInactiveLogResponseDto))]
[JsonSerializable(typeof(global::UpdateProfileRequestDto))]
[JsonSerializable(typeof(global::UpdateProfileResponseDto))]
[JsonSerializable(typeof(global::UnblockRequest))]
[JsonSerializable(typeof(global::SerialkeyRegisterRequest))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.EntityUsageResponse))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.Entiti))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.EqualityFilter))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.Vod))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto))]
[JsonSerializable(typeof(global::Serenity.Services.ListRequest))]
[JsonSerializable(typeof(global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.Notifications.WelsatroNotification>))]
[JsonSerializable(typeof(global::Serenity.Services.ListResponse<global::MinSupportVersion>))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto))]
[JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext
{
}
