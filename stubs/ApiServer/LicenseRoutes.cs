// Stand-in for the backend API (and the shop backend's sign-in): activated products, serial keys, coupon codes, devices, product files.
using System.Text.Json;
using System.Text.Json.Nodes;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.WithinDevices;
using Serenity.Services;

namespace ObroZa.ApiServer;

public static class LicenseRoutes
{
    /// <summary>An activation as the client lists it (ValidFrom/ValidTo always set: EvtaBexDto's ModifiedDate getters read them).</summary>
    public static EvtaBexDto Bex(Activation a, string b)
    {
        var (p, k, u, d) = (a.Product, a.Key, a.User, a.Shown);
        return new EvtaBexDto
        {
            Id = a.Id, ProductId = p.ProductId, ProductCode = p.ProductCode, Name = p.Name, ProductTitle = p.Title,
            ShortDescription = p.ShortDescription, ProductShortDescription = p.ShortDescription, LongDescription = p.LongDescription,
            ImageUrl = Api.Url(p.ImageUrl, b), ProductImageUrl = Api.Url(p.ImageUrl, b), TenantId = p.TenantId, TenantName = p.TenantName,
            ContactName = p.ContactName, ContactEmail = p.ContactEmail, ContactMobile = p.ContactMobile, ProductSupportInfo = p.SupportInfo,
            UserId = u.UserId, UserMobilePhoneNumber = u.MobilePhoneNumber, ValidFrom = a.ValidFrom, ValidTo = a.ValidTo,
            ValidityInDays = k.ValidityInDays, Opens = k.Opens, WatchTime = k.WatchTime, UpdateFrequencyInDays = k.UpdateFrequencyInDays,
            AllowSecondScreen = k.AllowSecondScreen, TotalAllowedDuration = k.TotalAllowedDuration, ActivationLogId = a.ActivationLogId,
            SerialKeyId = k.SerialKeyId, SerialKeySerial = k.Serial, SerialKeyOpens = k.Opens, SerialKeyWatchTime = k.WatchTime,
            SerialKeyEWatchTimeType = k.EWatchTimeType, SerialKeyTotalAllowedDuration = k.TotalAllowedDuration,
            SerialKeyAnalyticsRequired = k.AnalyticsRequired, SerialKeyUpdateFrequencyInDays = k.UpdateFrequencyInDays,
            SerialKeyAllowSecondScreen = k.AllowSecondScreen, SerialKeyEStatus = k.EStatus, SerialKeyEDeviceLockingType = k.LockingType,
            SerialKeyWithinDeviceCount = a.Capacity, SerialKeyAllowedDevices = k.AllowedDevices, SerialKeySwitichingDevice = k.SwitchingDevice,
            SerialKeySwitchCount = a.SwitchCount, SerialKeyStudentUnblockCount = k.StudentUnblockCount, SerialKeyStudentUnblockCountConsumed = a.UnblockConsumed,
            ProductStudentUnblockPermission = p.StudentUnblockPermission, SerialKeyWaterMarkRequired = k.WaterMarkRequired,
            SerialKeyConfStyle = 0, ProductConfStyle = 0, ConfStyle = 0,
            DeviceKey = d?.Key, DeviceType = d?.Type ?? "", SerialKeySysInfo = d?.Info, Channel = d?.Channel,
            ProductModuleS3FilePath = $"{b}/files/products/{p.ProductId}/modules.json", ProductS3FilePath = $"{b}/files/products/{p.ProductId}/contents.json",
            ProductS3Version = p.S3Version, TotalDuration = p.Contents.Sum(c => (long)(Api.Int(c?["DurationInSeconds"]) ?? 0)),
        };
    }

    /// <summary>The device slots of an activation as WithinDevice (Id = activation id).</summary>
    public static WithinDevice View(Activation a)
    {
        var w = new WithinDevice { Id = a.Id, ActivationId = a.Id, UserId = a.User.UserId, SerialKeyId = a.Key.SerialKeyId };
        for (var n = 1; n <= a.Slots.Length; n++)
        {
            var d = a.Slots[n - 1];
            Set(w, $"Device{n}Key", d?.Key);
            Set(w, $"Device{n}Info", d?.Info);
            Set(w, $"Device{n}Type", d?.Channel);
            Set(w, $"IsDevice{n}InUse", d is not null);
        }
        return w;
    }

    private static void Set(object target, string name, object? value)
    {
        var p = target.GetType().GetProperty(name)!;
        var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
        p.SetValue(target, value is null ? null : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture));
    }

    private static WithinDeviceResponse Within(SerialkeyRegisterDto r, string? serial, string? error) => new()
    {
        Entity = new SerialkeyDeregisterDto { SerialKey = serial, DeviceKey = r.DeviceKey, DeviceType = r.DeviceType, SysInfo = r.SysInfo, IsAuthorized = error is null },
        Error = error is null ? null : new ServiceError { Code = "DeviceNotAuthorized", Message = error },
    };

    public static void Map(RouteGroupBuilder open, RouteGroupBuilder auth, Store s)
    {
        auth.MapPost("Api/Services/Workspace/Activation/List2", (ListRequest? r, HttpContext http) =>
        {
            var mine = s.Activations.Where(a => a.User == http.Me()).Select(a => Bex(a, http.Base())).ToList();
            return new ListResponse<EvtaBexDto> { Entities = Api.Page(mine, r).ToList(), TotalCount = mine.Count, Skip = r?.Skip ?? 0, Take = r?.Take ?? 0 };
        });

        auth.MapPost("Api/Services/Workspace/Activation/Retrieve", (ActivationRetriveDto r, HttpContext http) =>
        {
            if (s.FindActivation(http.Me(), Api.Int(r.EntityId)) is not { } a) return Api.Fail(404, "The activation was not found.", "NotFound");
            var (p, k, u) = (a.Product, a.Key, a.User);
            return Results.Json(new EntityObjectDto<ActivateCouponCodeRetriveResponceDto>
            {
                EntityId = a.Id,
                Entity = new()
                {
                    Id = a.Id, SerialKeyId = k.SerialKeyId, UserId = u.UserId, ProductId = p.ProductId, TenantId = p.TenantId, TenantName = p.TenantName,
                    DeviceKey = a.Shown?.Key, ValidFrom = a.ValidFrom.UtcDateTime, ValidTo = a.ValidTo.UtcDateTime, IsActive = a.Expired ? 0 : 1,
                    Unregistered = a.Shown is null, SerialKeySerial = k.Serial, SerialKeyOpens = k.Opens, SerialKeyWatchTime = k.WatchTime,
                    SerialKeyValidityInDays = k.ValidityInDays, SerialKeyEStatus = k.EStatus, SerialKeyAllowedDevices = k.AllowedDevices,
                    SerialKeyEDeviceLockingType = k.LockingType, UserUsername = u.Username, ProductCode = p.ProductCode, ProductTitle = p.Title,
                },
            });
        });

        // Serial key details: the key's tenant (the page accepts tenants 101 and 46 only) and publisher.
        auth.MapPost("Api/Services/Workspace/Activation/GetSerialkeyDetails", async (HttpRequest req) =>
        {
            var serial = (await Api.Body(req))["serialKey"]?.ToString();
            return s.Seed.SerialKeys.FirstOrDefault(k => k.Serial == serial?.Trim()) is { } key
                ? Results.Json(new SerialKeyDetailsResponse { TenantId = key.TenantId, Publisher = s.FindProduct(key.ProductId)?.TenantName })
                : Api.Fail(404, "Incorrect serial key", "NotFound");
        });

        // Serial key activation: checks the key, makes the activation for the signed-in user and binds the activating device.
        auth.MapPost("Api/Services/Workspace/ActivationLog/Create", (SaveRequest<SerialKeyActivationDto> r, HttpContext http) =>
        {
            var dto = r.Entity ?? new SerialKeyActivationDto();
            var me = http.Me();
            var key = s.Seed.SerialKeys.FirstOrDefault(k => k.Serial == dto.SerialKey?.Trim());
            if (key is null || dto.SerialKey?.Length != 11) return Api.Fail(404, "Incorrect serial key", "NotFound");
            if (key.EStatus == 4) return Api.Fail(400, "Serial key not supported: the key is disabled.", "KeyDisabled");
            if (key.EStatus == 5 || key.ValidTo < DateTimeOffset.UtcNow) return Api.Fail(400, "Serial key not supported: the key has expired.", "KeyExpired");
            if (key.TenantId != me.TenantId) return Api.Fail(400, "Not match serial to user tenant", "TenantMismatch");
            if (key.UsedByUserId == me.UserId || s.Activations.Any(a => a.User == me && a.Product.ProductId == key.ProductId && !a.Expired))
                return Api.Fail(409, "User subscription exists", "SubscriptionExists");
            if (key.UsedByUserId is not null) return Api.Fail(409, "Incorrect serial key: it is already in use.", "KeyInUse");
            if (s.FindProduct(key.ProductId) is null) return Api.Fail(500, $"The seed has no product {key.ProductId}.");
            var a = s.Activate(me, key);
            if (!string.IsNullOrWhiteSpace(dto.DeviceKey)) Store.Bind(a, dto.DeviceKey, dto.SysInfo, dto.DeviceType, dto.Channel);
            var log = new ActivationLog(s.NextId(), me.UserId, a, dto);
            a.ActivationLogId = log.Id;
            s.ActivationLogs.Add(log);
            return Results.Json(new SaveResponse { EntityId = log.Id });
        });

        auth.MapPost("Api/Services/Workspace/ActivationLog/Retrieve", (ActivationRetriveDto r, HttpContext http) =>
        {
            if (s.ActivationLogs.FirstOrDefault(l => l.Id == Api.Int(r.EntityId) && l.UserId == http.Me().UserId) is not { } log)
                return Api.Fail(404, "The activation log was not found.", "NotFound");
            var (a, q) = (log.Activation, log.Request);
            return Results.Json(new EntityObjectDto<SerialKeyActivationResponseDto>
            {
                EntityId = log.Id,
                Entity = new()
                {
                    Id = log.Id, SerialKey = a.Key.Serial, SysInfo = q.SysInfo, Channel = q.Channel, Status = 1, Log = "ActivationSerialKeySuccess",
                    ActivationId = a.Id, TenantId = a.Product.TenantId, ProductId = a.Product.ProductId, UserId = a.User.UserId, DeviceType = q.DeviceType,
                    DeviceKey = q.DeviceKey, ValidFrom = a.ValidFrom, ValidTo = a.ValidTo, SerialKeyId = a.Key.SerialKeyId, AllowedDevices = a.Key.AllowedDevices,
                    ProductCode = a.Product.ProductCode, ProductName = a.Product.Title, ContactEmail = a.Product.ContactEmail, ContactMobile = a.Product.ContactMobile,
                    UserUsername = a.User.Username, UserDisplayName = a.User.DisplayName, UserEmail = a.User.Email, UserMobilePhoneNumber = a.User.MobilePhoneNumber,
                    SerialKeySerial = a.Key.Serial, Opens = a.Key.Opens, WatchTime = a.Key.WatchTime, SerialKeyEDeviceLockingType = (short)a.Key.LockingType,
                },
            });
        });

        // Device registration on a serial key: a device already bound passes; a new one takes a free slot if the key allows more.
        auth.MapPost("Api/Account/RegisterSerialKey", (SerialkeyRegisterRequest r, HttpContext http) =>
        {
            var a = s.Activations.FirstOrDefault(x => x.User == http.Me() && x.Key.Serial == r.SerialKey?.Trim());
            return Within(r, r.SerialKey, a is null ? "Incorrect serial key" : Store.Bind(a, r.DeviceKey, r.SysInfo, r.DeviceType, r.Channel));
        });

        // Unblock: frees every device of the activation and binds this one, using one of the key's student unblocks.
        auth.MapPost("Api/Account/UnablockAndRegisterSerialKey", (UnblockRequest r, HttpContext http) =>
        {
            var a = s.FindActivation(http.Me(), r.ActivationId);
            if (a is null) return Within(r, null, "The activation was not found.");
            if (a.Slots.Any(d => d?.Key == r.DeviceKey)) return Within(r, a.Key.Serial, Store.Bind(a, r.DeviceKey, r.SysInfo, r.DeviceType, r.Channel));
            if (!a.Product.StudentUnblockPermission) return Within(r, a.Key.Serial, "Unblocking is not allowed for this course.");
            if (a.UnblockConsumed >= a.Key.StudentUnblockCount)
                return Within(r, a.Key.Serial, $"All {a.Key.StudentUnblockCount} unblocks of this serial key are used.");
            var saved = a.Slots.ToArray();
            Array.Clear(a.Slots);
            var error = Store.Bind(a, r.DeviceKey, r.SysInfo, r.DeviceType, r.Channel);
            if (error is null) a.UnblockConsumed++;
            else saved.CopyTo(a.Slots, 0);
            return Within(r, a.Key.Serial, error);
        });

        auth.MapPost("Api/Account/UnRegisterSerialKey", (SerialkeyDeregisterDto r, HttpContext http) =>
        {
            var a = s.Activations.FirstOrDefault(x => x.User == http.Me() && x.Key.Serial == r.SerialKey?.Trim());
            if (a is null) return Api.Fail(404, "Incorrect serial key", "NotFound");
            r.IsAuthorized = a.Key.LockingType != 1 && Store.Unbind(a, r.DeviceKey);
            return Results.Json(new EntityObjectDto<SerialkeyDeregisterDto> { Entity = r, EntityId = a.Id });
        });

        // Within-device slots (locking type 4): listed, filled and reset per activation.
        auth.MapPost("Api/Services/Workspace/DeviceDetails/List", (ListRequest? r, HttpContext http) =>
        {
            var rows = s.Activations.Where(a => a.User == http.Me()).Select(View).ToList();
            return new ListResponse<WithinDevice> { Entities = Api.Page(rows, r).ToList(), TotalCount = rows.Count };
        });
        auth.MapPost("Api/Services/Workspace/DeviceDetails/Create", (SaveRequest<Device1> r, HttpContext http) =>
        {
            var d = r.Entity;
            if (d is null || s.FindActivation(http.Me(), (int?)d.ActivationId) is not { } a) return Api.Fail(404, "The activation was not found.", "NotFound");
            var error = Store.Bind(a, d.Device1Key, d.Device1Info, null, (int)(d.Device1Type ?? 0));
            return error is null ? Results.Json(new EntityObjectDto<WithinDevice> { Entity = View(a), EntityId = a.Id }) : Api.Fail(400, error, "DeviceNotAuthorized");
        });
        auth.MapPost("Api/Services/Workspace/DeviceDetails/Update", (SaveRequest<Dictionary<string, object>> r, HttpContext http) =>
        {
            var values = new Dictionary<string, object>(r.Entity ?? [], StringComparer.OrdinalIgnoreCase);
            var id = Api.Int(r.EntityId) ?? Api.Int(values.GetValueOrDefault("Id"));
            if (s.FindActivation(http.Me(), id) is not { } a) return Api.Fail(404, "The activation was not found.", "NotFound");
            for (var n = 1; n <= a.Slots.Length; n++)
                if (values.GetValueOrDefault($"IsDevice{n}Reset") is JsonElement { ValueKind: JsonValueKind.True } && a.Slots[n - 1] is { } old)
                    Store.Unbind(a, old.Key);
            for (var n = 1; n <= a.Slots.Length; n++)
                if (values.GetValueOrDefault($"Device{n}Key") is JsonElement { ValueKind: JsonValueKind.String } key
                    && Store.Bind(a, key.GetString(), values.GetValueOrDefault($"Device{n}Info")?.ToString(), null, Api.Int(values.GetValueOrDefault($"Device{n}Type")) ?? 0, n - 1) is { } error)
                    return Api.Fail(400, error, "DeviceNotAuthorized");
            return Results.Json(new ActivationRetriveDto { EntityId = a.Id.ToString(), Log = "Updated" });
        });

        // Coupon code: checks the code, makes a serial key from what the coupon grants and activates it (no device bound yet).
        IResult Coupon(ActivateCouponCodeDto dto, HttpContext http, bool bare)
        {
            var me = http.Me();
            var c = s.Seed.CouponCodes.FirstOrDefault(x => string.Equals(x.Code, dto.CouponCode?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (c is null) return Api.Fail(404, "Incorrect coupon code", "NotFound");
            if (c.ValidTo < DateTimeOffset.UtcNow) return Api.Fail(400, "Coupon code expired", "CouponExpired");
            if (c.Used >= c.MaxUses) return Api.Fail(400, "Coupon code exceeded", "CouponExceeded");
            if (c.Grants.TenantId != 0 && c.Grants.TenantId != me.TenantId) return Api.Fail(400, "Incorrect coupon code: it belongs to another publisher.", "TenantMismatch");
            if (s.Activations.Any(a => a.User == me && a.Product.ProductId == c.Grants.ProductId && !a.Expired)) return Api.Fail(409, "Already activated", "AlreadyActivated");
            if (s.FindProduct(c.Grants.ProductId) is null) return Api.Fail(500, $"The seed has no product {c.Grants.ProductId}.");
            var key = c.Grants.Copy();
            (key.SerialKeyId, key.Serial, key.UsedByUserId) = (s.NextId(), "5" + Api.Digits(10), null);
            s.Seed.SerialKeys.Add(key);
            c.Used++;
            var a = s.Activate(me, key);
            return bare ? Results.Json(a.Id)
                : Results.Json(new EntityObjectDto<ActivateCouponCodeDto> { EntityId = a.Id, Entity = new() { CouponCode = c.Code } });
        }
        auth.MapPost("Api/Services/Workspace/CouponCodes/ActivateCouponCode", (ActivateCouponCodeDto dto, HttpContext http) => Coupon(dto, http, false));
        auth.MapPost("api/client/activate-coupon-code", (ActivateCouponCodeDto dto, HttpContext http) => Coupon(dto, http, true));

        auth.MapPost("Api/Services/Workspace/Product/Retrieve", (ProductRetriveDto r, HttpContext http) =>
        {
            var id = Api.Int(r.EntityId) ?? r.Id;
            if (!s.Activations.Any(a => a.User == http.Me() && a.Product.ProductId == id) || s.FindProduct(id) is not { } p)
                return Api.Fail(404, "The product is not among your courses.", "NotFound");
            return Results.Json(new EntityObjectDto<ProductRetriveDto> { EntityId = p.ProductId, Entity = new() { Id = p.ProductId, EntityId = p.ProductId.ToString(), AppName = p.Name, VodAppName = p.Name, LiveServerType = 0 } });
        });

        auth.MapPost("Api/Services/Assessment/ActivationDetail/list", (ListRequest? r, HttpContext http) =>
        {
            var id = Api.Int(Api.Filter(r, "ProductId"));
            if (!s.Activations.Any(a => a.User == http.Me() && a.Product.ProductId == id)) return Api.Fail(404, "The product is not among your courses.", "NotFound");
            var rows = Api.WithBase(s.FindProduct(id)!.Contents, http.Base())!.AsArray();
            return Results.Content(new JsonObject { ["Entities"] = rows, ["TotalCount"] = rows.Count }.ToJsonString(), "application/json");
        });

        // Video: the file id of a content, for an activation that is not expired and is bound to the asking device.
        string? VodId(Vod v, HttpContext http, out IResult? failure)
        {
            failure = null;
            var a = s.FindActivation(http.Me(), v.ActivationId);
            if (a is null) failure = Api.Fail(404, "The activation was not found.", "NotFound");
            else if (a.Expired) failure = Api.Fail(403, $"The course {a.Product.Title} has expired.", "Expired");
            else if (!a.Slots.Any(d => d?.Key == v.DeviceKey)) failure = Api.Fail(403, "This device is not registered for the course.", "DeviceNotRegistered");
            else if (a.Product.Content(v.ContentId) is not { } c) failure = Api.Fail(404, "The content is not part of the course.", "NotFound");
            else return (c["VodId"] ?? c["ContentUrl"])?.ToString()?.Replace("{base}", http.Base()) ?? "";
            return null;
        }
        auth.MapPost("Api/Services/Workspace/Content/Retrieve2", (Vod v, HttpContext http) => VodId(v, http, out var f) is { } id ? Results.Text(id, "text/plain") : f!);
        auth.MapPost("api/v21/Content", (Vod v, HttpContext http) => VodId(v, http, out var f) is { } id ? Results.Json(id) : f!);

        // The product files the activations point at: module list, content list, exams.
        open.MapGet("files/products/{id:int}/modules.json", (int id, HttpContext http) =>
            s.FindProduct(id) is { } p ? Results.Content(Api.WithBase(p.Modules, http.Base())!.ToJsonString(), "application/json") : Results.NotFound());
        open.MapGet("files/products/{id:int}/contents.json", (int id, HttpContext http) =>
            s.FindProduct(id) is { } p ? Results.Content(Api.WithBase(p.Contents, http.Base())!.ToJsonString(), "application/json") : Results.NotFound());
        open.MapGet("files/exams/{id:int}.json", (int id) =>
            s.Seed.Products.SelectMany(p => p.Exams).FirstOrDefault(e => e.Id == id) is { } exam ? Results.Json(exam) : Results.NotFound());
    }
}
