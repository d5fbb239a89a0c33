using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Exceptions;
using Serenity.Services;
using DeviceInstallationDto = ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto;
using EntityDto = ObroZa.Shared.Dtos.Content.Entiti;
using EntityUsageResponseDto = ObroZa.Shared.Dtos.Content.EntityUsageResponse;
using EqualityFilterDto = ObroZa.Shared.Dtos.Content.EqualityFilter;
using VodDto = ObroZa.Shared.Dtos.Content.Vod;
using UserWiseDailyContentUsagerequestDto = ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto;
using UserWiseDailyContentUsageResponseDto = ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using OtpRequestDto = ObroZa.Shared.Dtos.Identity.SubmitOtpRequestDto;
using OtpResponseDto = ObroZa.Shared.Dtos.Identity.SubmitOtpResponseDto;

namespace ObroZa.Shared.Dtos;

/// <summary>
/// Source-generated JSON context for all serializable models in the application.
/// This improves performance by generating optimized serialization code at compile time
/// rather than using reflection at runtime.
/// </summary>
[JsonSourceGenerationOptions
(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
// Common/shared types
[JsonSerializable(typeof(Dictionary<string, object>))]
// Identity DTOs
[JsonSerializable(typeof(UserDto))]
[JsonSerializable(typeof(SignInRequestDto))]
[JsonSerializable(typeof(SignInResponseDto))]
[JsonSerializable(typeof(RefreshRequestDto))]
[JsonSerializable(typeof(SignUpRequestDto))]
[JsonSerializable(typeof(EditUserDto))]
// Error info
[JsonSerializable(typeof(RestErrorInfo))]
[JsonSerializable(typeof(SendConfirmationEmailRequestDto))]
[JsonSerializable(typeof(ConfirmEmailRequestDto))]
[JsonSerializable(typeof(SendResetPasswordEmailRequestDto))]
[JsonSerializable(typeof(ResetPasswordRequestDto))]
// EvtaBex DTOs
[JsonSerializable(typeof(EvtaBexDto))]
[JsonSerializable(typeof(List<EvtaBexDto>))]
[JsonSerializable(typeof(EvtaBexJsonDto))]
[JsonSerializable(typeof(List<EvtaBexJsonDto>))]
// Module DTOs
[JsonSerializable(typeof(RioModuleDto))]
[JsonSerializable(typeof(List<RioModuleDto>))]
// Content DTOs
[JsonSerializable(typeof(RioContentDto))]
[JsonSerializable(typeof(List<RioContentDto>))]
// Serial Key DTOs
[JsonSerializable(typeof(SerialKeyActivationDto))]
[JsonSerializable(typeof(ActivateCouponCodeDto))]
[JsonSerializable(typeof(SerialKeyActivationResponseDto))]
[JsonSerializable(typeof(ActivationRetriveDto))]
[JsonSerializable(typeof(ActivateCouponCodeRetriveResponceDto))]
// Analytics DTOs
[JsonSerializable(typeof(Analytics21))]
[JsonSerializable(typeof(AnalyticsDetails21))]
[JsonSerializable(typeof(AnalyticsLog21))]
[JsonSerializable(typeof(DailyProductConsumption))]
[JsonSerializable(typeof(AnalyticsLogforweek21))]

//serialKeyRegistration
[JsonSerializable(typeof(SerialkeyRegisterDto))]
[JsonSerializable(typeof(SerialkeyDeregisterDto))]
// Collection types
[JsonSerializable(typeof(List<Analytics21>))]
[JsonSerializable(typeof(List<AnalyticsDetails21>))]
[JsonSerializable(typeof(List<AnalyticsLog21>))]
// Exam DTOs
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
// Otp DTOs
[JsonSerializable(typeof(OtpRequestDto))]
[JsonSerializable(typeof(OtpResponseDto))]
//course completion DTOs
[JsonSerializable(typeof(CourseCompletion))]
[JsonSerializable(typeof(Entity))]
[JsonSerializable(typeof(Activation))]

// Object type
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(ServerDateTime))]

//LogOfUser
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
[JsonSerializable(typeof(UserWiseDailyContentUsagerequestDto))]
[JsonSerializable(typeof(UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(EntityUsageResponseDto))]
[JsonSerializable(typeof(EntityDto))]
[JsonSerializable(typeof(EqualityFilterDto))]
[JsonSerializable(typeof(VodDto))]
//Push notification
[JsonSerializable(typeof(DeviceInstallationDto))]
[JsonSerializable(typeof(Serenity.Services.ListRequest))]
[JsonSerializable(typeof(ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
//Forget password
[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext
{
}
