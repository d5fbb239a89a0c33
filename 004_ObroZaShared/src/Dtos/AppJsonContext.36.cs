#nullable enable
#pragma warning restore CS8765
#pragma warning disable CS8663
#pragma warning disable CS8764

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Exceptions;

namespace ObroZa.Shared.Dtos;

[JsonSourceGenerationOptions]
#region JsonSerializable
[JsonSerializable(typeof(ObroZa.Shared.Dtos.WelsatroContentDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ObroZa.Shared.Dtos.WelsatroContentDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.SerialKeyActivationDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.ActivateCouponCodeDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.SerialKeyActivationResponseDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.ActivationRetriveDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Analytics21))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.AnalyticsDetails21))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.AnalyticsLog21))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.DailyProductConsumption))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.AnalyticsLogforweek21))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.SerialkeyRegisterDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.SerialkeyDeregisterDto))]
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.Analytics21>))]
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.AnalyticsDetails21>))]
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.AnalyticsLog21>))]
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignUpRequest))]
[JsonSerializable(typeof(Serenity.Services.ServiceRequest ))]
[JsonSerializable(typeof(Serenity.Services.ServiceResponse ))]
[JsonSerializable(typeof(Serenity.Services.RetrieveResponse<ObroZa.Shared.Dtos.Identity.UserDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Exceptions.AuthErrorInfo))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.TokenResponseDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SubmitOtpRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SubmitOtpResponseDto))]
[JsonSerializable(typeof(CourseCompletion))]
[JsonSerializable(typeof(Entity))]
[JsonSerializable(typeof(Activation))]
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(Dictionary<string, object>))]
[JsonSerializable(typeof(ServerDateTime))]
[JsonSerializable(typeof(Serenity.Services.SaveRequest<ObroZa.Shared.Dtos.UserInactiveLogRequestDto>))]
[JsonSerializable(typeof(Serenity.Services.SaveResponse ))]
[JsonSerializable(typeof(Serenity.Services.ListResponse<ObroZa.Shared.Dtos.EvtaBexDto>))]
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
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Entiti))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EqualityFilter))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Vod))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.EvtaBexDto))]
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.EvtaBexDto>))]
[JsonSerializable(typeof(EvtaBexJsonDto))]
[JsonSerializable(typeof(List<EvtaBexJsonDto>))]
[JsonSerializable(typeof(WelsatroModuleDto))]
[JsonSerializable(typeof(List<WelsatroModuleDto>))]
[JsonSerializable(typeof(Shared.Dtos.PushNotification.DeviceInstallationDto))]
[JsonSerializable(typeof(Serenity.Services.ListRequest ))]
[JsonSerializable(typeof(Serenity.Services.ListResponse<ObroZa.Shared.Dtos.Notifications.WelsatroNotification>))]
[JsonSerializable(typeof(Serenity.Services.ListResponse<ObroZa.Shared.Dtos.MinSupportVersion>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignUpRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.UserDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignInRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignInResponseDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.RefreshRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ForgotPasswordDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.EditUserDto))]
[JsonSerializable(typeof(ObroZa.Shared.Exceptions.RestErrorInfo ))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SendConfirmationEmailRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SendResetPasswordEmailRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordRequestDto))]
#endregion
[System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
public partial class AppJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    private static JsonPropertyInfo[] SerialkeyRegisterRequestPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[6];

        var info0 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterRequest),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterRequest)obj).SerialKey,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterRequest)obj).SerialKey = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SerialKey",
            JsonPropertyName = null
        };
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);

        var info1 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterRequest),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterRequest)obj).PublicIpAddress,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterRequest)obj).PublicIpAddress = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "PublicIpAddress",
            JsonPropertyName = null
        };
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);

        var info2 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)obj).Channel,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)obj).Channel = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Channel",
            JsonPropertyName = null
        };
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

        var info3 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)obj).SysInfo,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)obj).SysInfo = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SysInfo",
            JsonPropertyName = null
        };
        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);

        var info4 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)obj).DeviceType,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)obj).DeviceType = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "DeviceType",
            JsonPropertyName = null
        };
        properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);

        var info5 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)obj).DeviceKey,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)obj).DeviceKey = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "DeviceKey",
            JsonPropertyName = null
        };
        properties[5] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info5);

        return properties;
    }

    private void SerialkeyRegisterRequestSerializeHandler(Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.SerialkeyRegisterRequest? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        writer.WriteString(PropName_SerialKey, value.SerialKey);
        writer.WriteString(PropName_PublicIpAddress, value.PublicIpAddress);
        writer.WriteNumber(PropName_Channel, value.Channel);
        writer.WriteString(PropName_SysInfo, value.SysInfo);
        writer.WriteString(PropName_DeviceType, value.DeviceType);
        writer.WriteString(PropName_DeviceKey, value.DeviceKey);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Resolves and caches a <see cref="JsonTypeInfo{T}"/> for type <see cref="global::ObroZa.Shared.Dtos.ServerDateTime"/>.
    /// </summary>
    public JsonTypeInfo<global::ObroZa.Shared.Dtos.ServerDateTime> ServerDateTime
    {
        get => _ServerDateTime ??= (JsonTypeInfo<global::ObroZa.Shared.Dtos.ServerDateTime>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.ServerDateTime))!;
    }

    private JsonTypeInfo<global::ObroZa.Shared.Dtos.ServerDateTime> Create_ServerDateTime(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.ServerDateTime>(options, out JsonTypeInfo<global::ObroZa.Shared.Dtos.ServerDateTime> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::ObroZa.Shared.Dtos.ServerDateTime>
            {
                ObjectCreator = static () => new global::ObroZa.Shared.Dtos.ServerDateTime(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ServerDateTimePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                SerializeHandler = ServerDateTimeSerializeHandler
            };

            jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private static JsonPropertyInfo[] ServerDateTimePropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[4];

        var info0 = new JsonPropertyInfoValues<global::System.DateTime>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.ServerDateTime),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.ServerDateTime)obj).ServerTimeLocal,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.ServerDateTime)obj).ServerTimeLocal = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ServerTimeLocal",
            JsonPropertyName = null
        };
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

        var info1 = new JsonPropertyInfoValues<global::System.DateTime>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.ServerDateTime),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.ServerDateTime)obj).ServerTimeUtc,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.ServerDateTime)obj).ServerTimeUtc = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ServerTimeUtc",
            JsonPropertyName = null
        };
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

        var info2 = new JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.ServerDateTime),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.ServerDateTime)obj).EpochTime,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.ServerDateTime)obj).EpochTime = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "EpochTime",
            JsonPropertyName = null
        };
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

        var info3 = new JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.ServerDateTime),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.ServerDateTime)obj).EpochTimeUtc,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.ServerDateTime)obj).EpochTimeUtc = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "EpochTimeUtc",
            JsonPropertyName = null
        };
        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

        return properties;
    }

    private void ServerDateTimeSerializeHandler(Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.ServerDateTime? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        writer.WriteString(PropName_ServerTimeLocal, value.ServerTimeLocal);
        writer.WriteString(PropName_ServerTimeUtc, value.ServerTimeUtc);
        writer.WriteNumber(PropName_EpochTime, value.EpochTime);
        writer.WriteNumber(PropName_EpochTimeUtc, value.EpochTimeUtc);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Resolves and caches a <see cref="JsonTypeInfo{T}"/> for type <see cref="global::ObroZa.Shared.Dtos.UnblockRequest"/>.
    /// </summary>
    public JsonTypeInfo<global::ObroZa.Shared.Dtos.UnblockRequest> UnblockRequest
    {
        get => _UnblockRequest ??= (JsonTypeInfo<global::ObroZa.Shared.Dtos.UnblockRequest>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.UnblockRequest))!;
    }

    private JsonTypeInfo<global::ObroZa.Shared.Dtos.UnblockRequest> Create_UnblockRequest(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.UnblockRequest>(options, out JsonTypeInfo<global::ObroZa.Shared.Dtos.UnblockRequest> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::ObroZa.Shared.Dtos.UnblockRequest>
            {
                ObjectCreator = static () => new global::ObroZa.Shared.Dtos.UnblockRequest(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => UnblockRequestPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                SerializeHandler = UnblockRequestSerializeHandler
            };

            jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
