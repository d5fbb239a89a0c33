using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace ObroZa.Shared.Dtos
{
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
    [JsonSerializable(typeof(Dictionary<string, object>))]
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
    [JsonSerializable(typeof(List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto))]
    [JsonSerializable(typeof(List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SignUpRequest))]
    [JsonSerializable(typeof(global::Serenity.Services.ServiceRequest))]
    [JsonSerializable(typeof(global::Serenity.Services.ServiceResponse))]
    [JsonSerializable(typeof(global::Serenity.Services.RetrieveResponse<global::ObroZa.Shared.Dtos.Identity.UserDto>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Exceptions.AuthErrorInfo))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.TokenResponseDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SubmitOtpRequestDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.SubmitOtpResponseDto))]
    [JsonSerializable(typeof(CourseCompletion))]
    [JsonSerializable(typeof(Entity))]
    [JsonSerializable(typeof(Activation))]
    [JsonSerializable(typeof(object))]
    [JsonSerializable(typeof(ServerDateTime))]
    [JsonSerializable(typeof(global::Serenity.Services.SaveRequest<UserInactiveLogRequestDto>))]
    [JsonSerializable(typeof(global::Serenity.Services.SaveResponse))]
    [JsonSerializable(typeof(global::Serenity.Services.ListResponse<EvtaBexDto>))]
    [JsonSerializable(typeof(EqualityfilterforActivation))]
    [JsonSerializable(typeof(ActivationListDto))]
    [JsonSerializable(typeof(UserInactiveLogResponseDto))]
    [JsonSerializable(typeof(UpdateProfileRequestDto))]
    [JsonSerializable(typeof(UpdateProfileResponseDto))]
    [JsonSerializable(typeof(UnblockRequest))]
    [JsonSerializable(typeof(SerialkeyRegisterRequest))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.EntityUsageResponse))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.Entiti))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.EqualityFilter))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.Vod))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto))]
    [JsonSerializable(typeof(global::Serenity.Services.ListRequest))]
    [JsonSerializable(typeof(global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.Notifications.WelsatroNotification>))]
    [JsonSerializable(typeof(global::Serenity.Services.ListResponse<MinSupportVersion>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.ResetPasswordDto))]
    [GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
    public partial class AppJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static JsonPropertyInfo[] ExamAttemptSectionDtoPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[68];
            JsonPropertyInfoValues<int> info0 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).Id,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            JsonPropertyInfoValues<int> info1 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptId",
                JsonPropertyName = null,
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            JsonPropertyInfoValues<int> info2 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionId",
                JsonPropertyName = null,
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            JsonPropertyInfoValues<int> info3 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamId",
                JsonPropertyName = null,
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info4 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).StartedAt,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).StartedAt = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartedAt",
                JsonPropertyName = null,
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info5 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).EndedAt,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).EndedAt = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EndedAt",
                JsonPropertyName = null,
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
            JsonPropertyInfoValues<int?> info6 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).TimeTakenInSeconds,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).TimeTakenInSeconds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TimeTakenInSeconds",
                JsonPropertyName = null,
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
            JsonPropertyInfoValues<float?> info7 = new JsonPropertyInfoValues<float?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).MarksObtained,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).MarksObtained = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MarksObtained",
                JsonPropertyName = null,
            };
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            JsonPropertyInfoValues<int?> info8 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).EStatus,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).EStatus = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EStatus",
                JsonPropertyName = null,
            };
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);
            JsonPropertyInfoValues<int?> info9 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptUserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptUserId",
                JsonPropertyName = null,
            };
            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);
            JsonPropertyInfoValues<int?> info10 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptExamId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptExamId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptExamId",
                JsonPropertyName = null,
            };
            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);
            JsonPropertyInfoValues<int?> info11 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptEStatus,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptEStatus = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptEStatus",
                JsonPropertyName = null,
            };
            properties[11] = JsonMetadataServices.CreatePropertyInfo(options, info11);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info12 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptStartedAt,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptStartedAt = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptStartedAt",
                JsonPropertyName = null,
            };
            properties[12] = JsonMetadataServices.CreatePropertyInfo(options, info12);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info13 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptEndedAt,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptEndedAt = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptEndedAt",
                JsonPropertyName = null,
            };
            properties[13] = JsonMetadataServices.CreatePropertyInfo(options, info13);
            JsonPropertyInfoValues<int?> info14 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptDurationInSeconds,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptDurationInSeconds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptDurationInSeconds",
                JsonPropertyName = null,
            };
            properties[14] = JsonMetadataServices.CreatePropertyInfo(options, info14);
            JsonPropertyInfoValues<float?> info15 = new JsonPropertyInfoValues<float?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptMarksObtained,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptMarksObtained = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptMarksObtained",
                JsonPropertyName = null,
            };
            properties[15] = JsonMetadataServices.CreatePropertyInfo(options, info15);
            JsonPropertyInfoValues<int?> info16 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptProductId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptProductId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptProductId",
                JsonPropertyName = null,
            };
            properties[16] = JsonMetadataServices.CreatePropertyInfo(options, info16);
            JsonPropertyInfoValues<int?> info17 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptTeacherId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptTeacherId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptTeacherId",
                JsonPropertyName = null,
            };
            properties[17] = JsonMetadataServices.CreatePropertyInfo(options, info17);
            JsonPropertyInfoValues<string> info18 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptComment,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptComment = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptComment",
                JsonPropertyName = null,
            };
            properties[18] = JsonMetadataServices.CreatePropertyInfo(options, info18);
            JsonPropertyInfoValues<int?> info19 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptDurationRemainedInSeconds,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptDurationRemainedInSeconds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptDurationRemainedInSeconds",
                JsonPropertyName = null,
            };
            properties[19] = JsonMetadataServices.CreatePropertyInfo(options, info19);
            JsonPropertyInfoValues<string> info20 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptStudentSheet,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptStudentSheet = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptStudentSheet",
                JsonPropertyName = null,
            };
            properties[20] = JsonMetadataServices.CreatePropertyInfo(options, info20);
            JsonPropertyInfoValues<string> info21 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptTeacherSheet,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptTeacherSheet = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptTeacherSheet",
                JsonPropertyName = null,
            };
            properties[21] = JsonMetadataServices.CreatePropertyInfo(options, info21);
            JsonPropertyInfoValues<string> info22 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptComments,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptComments = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptComments",
                JsonPropertyName = null,
            };
            properties[22] = JsonMetadataServices.CreatePropertyInfo(options, info22);
            JsonPropertyInfoValues<int?> info23 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptAttemptIndex,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptAttemptIndex = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptAttemptIndex",
                JsonPropertyName = null,
            };
            properties[23] = JsonMetadataServices.CreatePropertyInfo(options, info23);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info24 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptInsertDate,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptInsertDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptInsertDate",
                JsonPropertyName = null,
            };
            properties[24] = JsonMetadataServices.CreatePropertyInfo(options, info24);
            JsonPropertyInfoValues<int?> info25 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptInsertUserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptInsertUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptInsertUserId",
                JsonPropertyName = null,
            };
            properties[25] = JsonMetadataServices.CreatePropertyInfo(options, info25);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info26 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptUpdateDate,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptUpdateDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptUpdateDate",
                JsonPropertyName = null,
            };
            properties[26] = JsonMetadataServices.CreatePropertyInfo(options, info26);
            JsonPropertyInfoValues<int?> info27 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptUpdateUserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptUpdateUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptUpdateUserId",
                JsonPropertyName = null,
            };
            properties[27] = JsonMetadataServices.CreatePropertyInfo(options, info27);
            JsonPropertyInfoValues<int?> info28 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptIsActive,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptIsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptIsActive",
                JsonPropertyName = null,
            };
            properties[28] = JsonMetadataServices.CreatePropertyInfo(options, info28);
            JsonPropertyInfoValues<int?> info29 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptTenantId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamAttemptTenantId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamAttemptTenantId",
                JsonPropertyName = null,
            };
            properties[29] = JsonMetadataServices.CreatePropertyInfo(options, info29);
            JsonPropertyInfoValues<int?> info30 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionExamId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionExamId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionExamId",
                JsonPropertyName = null,
            };
            properties[30] = JsonMetadataServices.CreatePropertyInfo(options, info30);
            JsonPropertyInfoValues<string> info31 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionName,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionName",
                JsonPropertyName = null,
            };
            properties[31] = JsonMetadataServices.CreatePropertyInfo(options, info31);
            JsonPropertyInfoValues<string> info32 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionInstruction,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionInstruction = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionInstruction",
                JsonPropertyName = null,
            };
            properties[32] = JsonMetadataServices.CreatePropertyInfo(options, info32);
            JsonPropertyInfoValues<int?> info33 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionTotalNumberOfQuestions,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionTotalNumberOfQuestions = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionTotalNumberOfQuestions",
                JsonPropertyName = null,
            };
            properties[33] = JsonMetadataServices.CreatePropertyInfo(options, info33);
            JsonPropertyInfoValues<int?> info34 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionMandatoryQuestions,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionMandatoryQuestions = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionMandatoryQuestions",
                JsonPropertyName = null,
            };
            properties[34] = JsonMetadataServices.CreatePropertyInfo(options, info34);
            JsonPropertyInfoValues<double?> info35 = new JsonPropertyInfoValues<double?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionMaxMarks,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionMaxMarks = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionMaxMarks",
                JsonPropertyName = null,
            };
            properties[35] = JsonMetadataServices.CreatePropertyInfo(options, info35);
            JsonPropertyInfoValues<float?> info36 = new JsonPropertyInfoValues<float?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionDuration,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionDuration = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionDuration",
                JsonPropertyName = null,
            };
            properties[36] = JsonMetadataServices.CreatePropertyInfo(options, info36);
            JsonPropertyInfoValues<bool?> info37 = new JsonPropertyInfoValues<bool?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionIsTimed,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionIsTimed = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionIsTimed",
                JsonPropertyName = null,
            };
            properties[37] = JsonMetadataServices.CreatePropertyInfo(options, info37);
            JsonPropertyInfoValues<double?> info38 = new JsonPropertyInfoValues<double?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionSortOrder,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionSortOrder = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionSortOrder",
                JsonPropertyName = null,
            };
            properties[38] = JsonMetadataServices.CreatePropertyInfo(options, info38);
            JsonPropertyInfoValues<int?> info39 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionParentId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionParentId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionParentId",
                JsonPropertyName = null,
            };
            properties[39] = JsonMetadataServices.CreatePropertyInfo(options, info39);
            JsonPropertyInfoValues<string> info40 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionNote,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionNote = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionNote",
                JsonPropertyName = null,
            };
            properties[40] = JsonMetadataServices.CreatePropertyInfo(options, info40);
            JsonPropertyInfoValues<int?> info41 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionESectionPrefix,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionESectionPrefix = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionESectionPrefix",
                JsonPropertyName = null,
            };
            properties[41] = JsonMetadataServices.CreatePropertyInfo(options, info41);
            JsonPropertyInfoValues<int?> info42 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionEQuestionPrefix,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionEQuestionPrefix = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionEQuestionPrefix",
                JsonPropertyName = null,
            };
            properties[42] = JsonMetadataServices.CreatePropertyInfo(options, info42);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info43 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionInsertDate,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionInsertDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionInsertDate",
                JsonPropertyName = null,
            };
            properties[43] = JsonMetadataServices.CreatePropertyInfo(options, info43);
            JsonPropertyInfoValues<int?> info44 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionInsertUserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionInsertUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionInsertUserId",
                JsonPropertyName = null,
            };
            properties[44] = JsonMetadataServices.CreatePropertyInfo(options, info44);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info45 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionUpdateDate,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionUpdateDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionUpdateDate",
                JsonPropertyName = null,
            };
            properties[45] = JsonMetadataServices.CreatePropertyInfo(options, info45);
            JsonPropertyInfoValues<int?> info46 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionUpdateUserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionUpdateUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionUpdateUserId",
                JsonPropertyName = null,
            };
            properties[46] = JsonMetadataServices.CreatePropertyInfo(options, info46);
            JsonPropertyInfoValues<int?> info47 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionIsActive,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionIsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionIsActive",
                JsonPropertyName = null,
            };
            properties[47] = JsonMetadataServices.CreatePropertyInfo(options, info47);
            JsonPropertyInfoValues<int?> info48 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionTenantId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSectionTenantId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSectionTenantId",
                JsonPropertyName = null,
            };
            properties[48] = JsonMetadataServices.CreatePropertyInfo(options, info48);
            JsonPropertyInfoValues<string> info49 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamCode,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamCode = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamCode",
                JsonPropertyName = null,
            };
            properties[49] = JsonMetadataServices.CreatePropertyInfo(options, info49);
            JsonPropertyInfoValues<string> info50 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamName,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamName",
                JsonPropertyName = null,
            };
            properties[50] = JsonMetadataServices.CreatePropertyInfo(options, info50);
            JsonPropertyInfoValues<int?> info51 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSearchTags,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamSearchTags = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamSearchTags",
                JsonPropertyName = null,
            };
            properties[51] = JsonMetadataServices.CreatePropertyInfo(options, info51);
            JsonPropertyInfoValues<int?> info52 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamEExamType,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamEExamType = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamEExamType",
                JsonPropertyName = null,
            };
            properties[52] = JsonMetadataServices.CreatePropertyInfo(options, info52);
            JsonPropertyInfoValues<string> info53 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamInstruction,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamInstruction = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamInstruction",
                JsonPropertyName = null,
            };
            properties[53] = JsonMetadataServices.CreatePropertyInfo(options, info53);
            JsonPropertyInfoValues<float?> info54 = new JsonPropertyInfoValues<float?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamNegativeMarks,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamNegativeMarks = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamNegativeMarks",
                JsonPropertyName = null,
            };
            properties[54] = JsonMetadataServices.CreatePropertyInfo(options, info54);
            JsonPropertyInfoValues<double?> info55 = new JsonPropertyInfoValues<double?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamMaxMarks,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamMaxMarks = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamMaxMarks",
                JsonPropertyName = null,
            };
            properties[55] = JsonMetadataServices.CreatePropertyInfo(options, info55);
            JsonPropertyInfoValues<int?> info56 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamENavigation,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamENavigation = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamENavigation",
                JsonPropertyName = null,
            };
            properties[56] = JsonMetadataServices.CreatePropertyInfo(options, info56);
            JsonPropertyInfoValues<int?> info57 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamDurationInSeconds,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamDurationInSeconds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamDurationInSeconds",
                JsonPropertyName = null,
            };
            properties[57] = JsonMetadataServices.CreatePropertyInfo(options, info57);
            JsonPropertyInfoValues<string> info58 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamPublicKey,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamPublicKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamPublicKey",
                JsonPropertyName = null,
            };
            properties[58] = JsonMetadataServices.CreatePropertyInfo(options, info58);
            JsonPropertyInfoValues<bool?> info59 = new JsonPropertyInfoValues<bool?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamDisableEdit,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamDisableEdit = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamDisableEdit",
                JsonPropertyName = null,
            };
            properties[59] = JsonMetadataServices.CreatePropertyInfo(options, info59);
            JsonPropertyInfoValues<string> info60 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamQuestionPaperFile,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamQuestionPaperFile = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamQuestionPaperFile",
                JsonPropertyName = null,
            };
            properties[60] = JsonMetadataServices.CreatePropertyInfo(options, info60);
            JsonPropertyInfoValues<string> info61 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamModelAnswerFile,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamModelAnswerFile = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamModelAnswerFile",
                JsonPropertyName = null,
            };
            properties[61] = JsonMetadataServices.CreatePropertyInfo(options, info61);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info62 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamInsertDate,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamInsertDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamInsertDate",
                JsonPropertyName = null,
            };
            properties[62] = JsonMetadataServices.CreatePropertyInfo(options, info62);
            JsonPropertyInfoValues<int?> info63 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamInsertUserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamInsertUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamInsertUserId",
                JsonPropertyName = null,
            };
            properties[63] = JsonMetadataServices.CreatePropertyInfo(options, info63);
            JsonPropertyInfoValues<global::System.DateTimeOffset?> info64 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamUpdateDate,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamUpdateDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamUpdateDate",
                JsonPropertyName = null,
            };
            properties[64] = JsonMetadataServices.CreatePropertyInfo(options, info64);
            JsonPropertyInfoValues<int?> info65 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamUpdateUserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamUpdateUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamUpdateUserId",
                JsonPropertyName = null,
            };
            properties[65] = JsonMetadataServices.CreatePropertyInfo(options, info65);
            JsonPropertyInfoValues<int?> info66 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamIsActive,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamIsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamIsActive",
                JsonPropertyName = null,
            };
            properties[66] = JsonMetadataServices.CreatePropertyInfo(options, info66);
            JsonPropertyInfoValues<int?> info67 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto),
                Converter = null,
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamTenantId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto)obj).ExamTenantId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExamTenantId",
                JsonPropertyName = null,
            };
            properties[67] = JsonMetadataServices.CreatePropertyInfo(options, info67);
            return properties;
        }
    }
}
