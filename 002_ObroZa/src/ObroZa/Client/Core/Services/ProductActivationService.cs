/*
 * Wraps the server calls for product activation: coupon codes, serial keys and device records.
 * Each method builds a request body, either a JSON string from ToJson for PostAsyncV2 or a typed
 * Serenity request object for PostAsync. It then appends an endpoint constant to
 * AppConstants.BaseUrl, passes the caller's token through and unwraps the part of the response the
 * caller needs. The injected request provider is the only shared state, so the methods can be
 * called in any order.
 */
using Serenity;
using Serenity.Services;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.WithinDevices;

namespace ObroZa.Client.Core.Services
{
    public class ProductActivationService : IProductActivationService
    {
        /// <summary>
        /// Every call goes through this provider, which is the only dependency the class holds.
        /// </summary>
        private readonly IRequestProvider _requestProvider;
        public ProductActivationService(IRequestProvider requestProvider)
        {
            _requestProvider = requestProvider;
        }

        public async Task<int> ActivateCouponCode(ActivateCouponCodeDto activateCouponCode, string token)
        {
            string body = activateCouponCode.ToJson();
            var result = await _requestProvider.PostAsyncV2<EntityObjectDto<ActivateCouponCodeDto>>(AppConstants.BaseUrl + AppConstants.ActivateCouponCode, body, token);
            // Only the id from the wrapper is returned, and the echoed entity is dropped.
            return result.EntityId;
        }

        public async Task<ActivateCouponCodeRetriveResponceDto> ActivateCouponCodeRetrive(ActivationRetriveDto activationRetrive, string token)
        {
            var data = await _requestProvider.PostAsyncV2<EntityObjectDto<ActivateCouponCodeRetriveResponceDto>>(AppConstants.BaseUrl + AppConstants.ActivateCouponCodeRetrieve, activationRetrive.ToJson(), token);
            return data.Entity;
        }
        public async Task<int> ActivateSerialKey(SerialKeyActivationDto serialKeyActivation, string token)
        {
            // Serenity save endpoints expect the record inside SaveRequest.Entity, not posted
            // bare.
            var body = new SaveRequest<SerialKeyActivationDto>();
            body.Entity = serialKeyActivation;
            var data = await _requestProvider.PostAsync<SaveResponse, SaveRequest<SerialKeyActivationDto>>(AppConstants.BaseUrl + AppConstants.Activationlog_Create_Url, body, token);
            // EntityId is an object, so it is converted. A long 42 or the string "42" becomes 42,
            // null gives 0, and a value beyond the int range throws OverflowException.
            return System.Convert.ToInt32(data.EntityId);
        }
        public async Task<SerialKeyActivationResponseDto> ActivationResponse(ActivationRetriveDto activationRetrive, string token)
        {
            string body = activationRetrive.ToJson();
            var result = await _requestProvider.PostAsyncV2<EntityObjectDto<SerialKeyActivationResponseDto>>(AppConstants.BaseUrl + AppConstants.Activationlog_Retrieve_Url, body, token);
            return result.Entity;
        }
        public async Task<WithinDeviceResponse> RegisterSerialKey(SerialkeyRegisterRequest serialkeyRegister, string token)
        { 
            return await _requestProvider.PostAsync<WithinDeviceResponse, SerialkeyRegisterRequest>(AppConstants.BaseUrl + AppConstants.Account_RegisterSerialKey_Url, serialkeyRegister, token);
        }
        /// <summary>
        /// This overload differs from the one above only by parameter type. The compile-time type
        /// of the argument decides which endpoint is hit, here the unblock-and-register one.
        /// </summary>
        public async Task<WithinDeviceResponse> RegisterSerialKey(UnblockRequest serialkeyRegister, string token)
        { 
            return await _requestProvider.PostAsync<WithinDeviceResponse, UnblockRequest>(AppConstants.BaseUrl + AppConstants.UnblockAndRegisterSerialKey, serialkeyRegister, token);
        } 
        public async Task<SerialkeyDeregisterDto> UnRegisterSerialKey(SerialkeyDeregisterDto serialkeyDeregister, string token)
        {
            var data = await _requestProvider.PostAsync<EntityObjectDto<SerialkeyDeregisterDto>, SerialkeyDeregisterDto>(AppConstants.BaseUrl + AppConstants.Account_DeRegisterSerialKey_Url, serialkeyDeregister, token);
            return data.Entity;

        }
        public async Task<EntityObjectDto<WithinDevice>> WithinDeviceCreateCall1(Device1 device, string token)
        {
            var body = new SaveRequest<Device1>();
            body.Entity = device;
            // Unlike the other create calls, this returns the whole response wrapper rather than
            // unwrapping it.
            return await _requestProvider.PostAsync<EntityObjectDto<WithinDevice>, SaveRequest<Device1>>(AppConstants.BaseUrl + AppConstants.WithinDeviceCreateCall1, body, token);
        }

        public async Task<SerialKeyDetailsResponse> GetSerialKeyDetails(string serialKey, string token)
        {
            // nameof makes the JSON key "serialKey", so renaming the parameter changes the key
            // sent to the server.
            var obj = new JsonObject() { [nameof(serialKey)] = serialKey };
            var resp = await _requestProvider.PostAsyncV2<SerialKeyDetailsResponse>(AppConstants.BaseUrl + AppConstants.SerialkeyDetails, obj.ToJsonString(), token);
            return resp;
        }

        public async Task<List<WithinDevice>> GetWithinDevices(int userId, string token)
        {
            var body = new ListRequest();
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // The equality filter limits the list to rows whose UserId equals the given id.
            dict.Add("UserId", userId);
            body.EqualityFilter = dict;
            body.ColumnSelection = ColumnSelection.List;
            return (await _requestProvider.PostAsync<ListResponse<WithinDevice>, ListRequest>(AppConstants.BaseUrl + AppConstants.WithinDevicesList, body, token)).Entities;

        }
        public async Task<int> WithinDeviceUpdateCall1(string token, Dictionary<string,object> device)
        {
            var body = new SaveRequest<Dictionary<string, object>>();
            // The dictionary must hold an "Id" key, or the indexer throws KeyNotFoundException.
            // That id is sent both as EntityId and inside the entity itself.
            body.EntityId = device["Id"];
            body.Entity = device;
            // The response is read as ActivationRetriveDto purely to reach its EntityId, which is
            // then converted the same way as in ActivateSerialKey.
            return System.Convert.ToInt32((await _requestProvider.PostAsync<ActivationRetriveDto, SaveRequest<Dictionary<string, object>>>(AppConstants.BaseUrl + AppConstants.WithinDeviceUpdateCall1, body, token)).EntityId);
        }
    }
}
