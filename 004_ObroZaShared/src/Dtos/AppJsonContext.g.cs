#pragma warning disable CS3021

using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Analytics;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.NextContent;
using ObroZa.Shared.Entities;
using System.Collections.Generic;

namespace ObroZa.Shared.Dtos
{
    [JsonSourceGenerationOptions]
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
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.EvtaBexDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.EvtaBexDto>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.EvtaBexJsonDto>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.RioModuleDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.RioModuleDto>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.RioContentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.RioContentDto>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.ActivateCouponCodeDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationResponseDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.ActivationRetriveDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Analytics21))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.AnalyticsDetails21))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.AnalyticsLog21))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Analytics.DailyProductConsumption))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.AnalyticsLogforweek21))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.SerialkeyDeregisterDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.Analytics21>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.AnalyticsDetails21>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.AnalyticsLog21>))]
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
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.CourseCompletion))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Entities.Entity))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Entities.Activation))]
    [JsonSerializable(typeof(object))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Entities.ServerDateTime))]
    [JsonSerializable(typeof(global::Serenity.Services.SaveRequest<global::ObroZa.Shared.Dtos.UserInactiveLogRequestDto>))]
    [JsonSerializable(typeof(global::Serenity.Services.SaveResponse))]
    [JsonSerializable(typeof(global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.EvtaBexDto>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.EqualityfilterforActivation))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.ActivationListDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.UserInactiveLogResponseDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.UpdateProfileRequestDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.UpdateProfileResponseDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.UnblockRequest))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterRequest))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.EntityUsageResponse))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.Entiti))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.EqualityFilter))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Content.Vod))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto))]
    [JsonSerializable(typeof(global::Serenity.Services.ListRequest))]
    [JsonSerializable(typeof(global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.Notifications.RioNotification>))]
    [JsonSerializable(typeof(global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto))]
    [JsonSerializable(typeof(global::ObroZa.Shared.Dtos.Identity.ResetPasswordDto))]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
    public partial class AppJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EvtaBexJsonDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[60];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Id,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Id = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = null
            };
            var property0 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0] = property0;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductId = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ProductId",
                JsonPropertyName = null
            };
            var property1 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1] = property1;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductCode,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductCode = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ProductCode",
                JsonPropertyName = null
            };
            var property2 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2] = property2;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Name,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Name = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Name",
                JsonPropertyName = null
            };
            var property3 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3] = property3;

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductTitle,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductTitle = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ProductTitle",
                JsonPropertyName = null
            };
            var property4 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            properties[4] = property4;

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ShortDescription,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ShortDescription = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ShortDescription",
                JsonPropertyName = null
            };
            var property5 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            properties[5] = property5;

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).LongDescription,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).LongDescription = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "LongDescription",
                JsonPropertyName = null
            };
            var property6 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            properties[6] = property6;

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SortOrder,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SortOrder = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SortOrder",
                JsonPropertyName = null
            };
            var property7 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
            properties[7] = property7;

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ImageUrl,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ImageUrl = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ImageUrl",
                JsonPropertyName = null
            };
            var property8 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);
            properties[8] = property8;

            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).HasTranscript,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).HasTranscript = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "HasTranscript",
                JsonPropertyName = null
            };
            var property9 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info9);
            properties[9] = property9;

            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).UserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).UserId = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "UserId",
                JsonPropertyName = null
            };
            var property10 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info10);
            properties[10] = property10;

            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Opens,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Opens = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Opens",
                JsonPropertyName = null
            };
            var property11 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info11);
            properties[11] = property11;

            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).WatchTime,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).WatchTime = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "WatchTime",
                JsonPropertyName = null
            };
            var property12 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info12);
            properties[12] = property12;

            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ValidityInDays,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ValidityInDays = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ValidityInDays",
                JsonPropertyName = null
            };
            var property13 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info13);
            properties[13] = property13;

            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<short>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).EOpens,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).EOpens = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "EOpens",
                JsonPropertyName = null
            };
            var property14 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info14);
            properties[14] = property14;

            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<short>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).EWatchTime,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).EWatchTime = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "EWatchTime",
                JsonPropertyName = null
            };
            var property15 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info15);
            properties[15] = property15;

            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<short>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).EValidity,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).EValidity = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "EValidity",
                JsonPropertyName = null
            };
            var property16 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info16);
            properties[16] = property16;

            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).UpdateFrequencyInDays,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).UpdateFrequencyInDays = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "UpdateFrequencyInDays",
                JsonPropertyName = null
            };
            var property17 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info17);
            properties[17] = property17;

            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).AllowSecondScreen,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).AllowSecondScreen = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "AllowSecondScreen",
                JsonPropertyName = null
            };
            var property18 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info18);
            properties[18] = property18;

            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).AutoApprove,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).AutoApprove = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "AutoApprove",
                JsonPropertyName = null
            };
            var property19 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info19);
            properties[19] = property19;

            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ContactName,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ContactName = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ContactName",
                JsonPropertyName = null
            };
            var property20 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info20);
            properties[20] = property20;

            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ContactDescription,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ContactDescription = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ContactDescription",
                JsonPropertyName = null
            };
            var property21 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info21);
            properties[21] = property21;

            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ContactEmail,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ContactEmail = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ContactEmail",
                JsonPropertyName = null
            };
            var property22 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info22);
            properties[22] = property22;

            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ContactMobile,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ContactMobile = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ContactMobile",
                JsonPropertyName = null
            };
            var property23 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info23);
            properties[23] = property23;

            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SupportInfo,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SupportInfo = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SupportInfo",
                JsonPropertyName = null
            };
            var property24 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info24);
            properties[24] = property24;

            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).TotalAllowedDuration,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).TotalAllowedDuration = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "TotalAllowedDuration",
                JsonPropertyName = null
            };
            var property25 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info25);
            properties[25] = property25;

            var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).AllowedDevices,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).AllowedDevices = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "AllowedDevices",
                JsonPropertyName = null
            };
            var property26 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info26);
            properties[26] = property26;

            var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).CreditRequired,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).CreditRequired = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "CreditRequired",
                JsonPropertyName = null
            };
            var property27 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info27);
            properties[27] = property27;

            var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Size,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Size = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Size",
                JsonPropertyName = null
            };
            var property28 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info28);
            properties[28] = property28;

            var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).TotalDuration,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).TotalDuration = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "TotalDuration",
                JsonPropertyName = null
            };
            var property29 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info29);
            properties[29] = property29;

            var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).UrlSlug,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).UrlSlug = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "UrlSlug",
                JsonPropertyName = null
            };
            var property30 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info30);
            properties[30] = property30;

            var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).TenantId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).TenantId = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "TenantId",
                JsonPropertyName = null
            };
            var property31 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info31);
            properties[31] = property31;

            var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTimeOffset>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ValidFrom,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ValidFrom = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ValidFrom",
                JsonPropertyName = null
            };
            var property32 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info32);
            properties[32] = property32;

            var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTimeOffset>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ValidTo,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ValidTo = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ValidTo",
                JsonPropertyName = null
            };
            var property33 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info33);
            properties[33] = property33;

            var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyId = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyId",
                JsonPropertyName = null
            };
            var property34 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info34);
            properties[34] = property34;

            var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeySerial,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeySerial = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeySerial",
                JsonPropertyName = null
            };
            var property35 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info35);
            properties[35] = property35;

            var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductS3FilePath,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductS3FilePath = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ProductS3FilePath",
                JsonPropertyName = null
            };
            var property36 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info36);
            properties[36] = property36;

            var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductS3Version,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductS3Version = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ProductS3Version",
                JsonPropertyName = null
            };
            var property37 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info37);
            properties[37] = property37;

            var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyAnalyticsRequired,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyAnalyticsRequired = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyAnalyticsRequired",
                JsonPropertyName = null
            };
            var property38 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info38);
            properties[38] = property38;

            var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Unregistered,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Unregistered = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Unregistered",
                JsonPropertyName = null
            };
            var property39 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info39);
            properties[39] = property39;

            var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Unblocked,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Unblocked = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Unblocked",
                JsonPropertyName = null
            };
            var property40 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info40);
            properties[40] = property40;

            var info41 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).DeviceKey,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).DeviceKey = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "DeviceKey",
                JsonPropertyName = null
            };
            var property41 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info41);
            properties[41] = property41;

            var info42 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Channel,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).Channel = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Channel",
                JsonPropertyName = null
            };
            var property42 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info42);
            properties[42] = property42;

            var info43 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyOpens,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyOpens = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyOpens",
                JsonPropertyName = null
            };
            var property43 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info43);
            properties[43] = property43;

            var info44 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyWatchTime,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyWatchTime = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyWatchTime",
                JsonPropertyName = null
            };
            var property44 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info44);
            properties[44] = property44;

            var info45 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyAllowSecondScreen,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyAllowSecondScreen = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyAllowSecondScreen",
                JsonPropertyName = null
            };
            var property45 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info45);
            properties[45] = property45;

            var info46 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductIsLiveClassIncluded,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductIsLiveClassIncluded = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ProductIsLiveClassIncluded",
                JsonPropertyName = null
            };
            var property46 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info46);
            properties[46] = property46;

            var info47 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SysInfo,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SysInfo = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SysInfo",
                JsonPropertyName = null
            };
            var property47 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info47);
            properties[47] = property47;

            var info48 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).DeviceType,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).DeviceType = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "DeviceType",
                JsonPropertyName = null
            };
            var property48 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info48);
            properties[48] = property48;

            var info49 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).PublicIpAddress,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).PublicIpAddress = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "PublicIpAddress",
                JsonPropertyName = null
            };
            var property49 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info49);
            properties[49] = property49;

            var info50 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyAllowedDevices,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyAllowedDevices = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyAllowedDevices",
                JsonPropertyName = null
            };
            var property50 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info50);
            properties[50] = property50;

            var info51 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyEStatus,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyEStatus = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyEStatus",
                JsonPropertyName = null
            };
            var property51 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info51);
            properties[51] = property51;

            var info52 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyUpdateFrequencyInDays,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyUpdateFrequencyInDays = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyUpdateFrequencyInDays",
                JsonPropertyName = null
            };
            var property52 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info52);
            properties[52] = property52;

            var info53 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyEDeviceLockingType,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyEDeviceLockingType = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyEDeviceLockingType",
                JsonPropertyName = null
            };
            var property53 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info53);
            properties[53] = property53;

            var info54 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeySwitchCount,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeySwitchCount = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeySwitchCount",
                JsonPropertyName = null
            };
            var property54 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info54);
            properties[54] = property54;

            var info55 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyIsLiveClassIncluded,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyIsLiveClassIncluded = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyIsLiveClassIncluded",
                JsonPropertyName = null
            };
            var property55 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info55);
            properties[55] = property55;

            var info56 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductAmsServerUrl,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).ProductAmsServerUrl = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ProductAmsServerUrl",
                JsonPropertyName = null
            };
            var property56 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info56);
            properties[56] = property56;

            var info57 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyItems,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyItems = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyItems",
                JsonPropertyName = null
            };
            var property57 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info57);
            properties[57] = property57;

            var info58 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyAccessStatus,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).SerialKeyAccessStatus = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SerialKeyAccessStatus",
                JsonPropertyName = null
            };
            var property58 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info58);
            properties[58] = property58;

            var info59 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.EvtaBexJsonDto),
                Getter = static (obj) => ((global::ObroZa.Shared.Dtos.EvtaBexJsonDto)obj).IsExpired,
                Setter = null,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "IsExpired",
                JsonPropertyName = null
            };
            var property59 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info59);
            properties[59] = property59;

            return properties;
        }
    }
}
