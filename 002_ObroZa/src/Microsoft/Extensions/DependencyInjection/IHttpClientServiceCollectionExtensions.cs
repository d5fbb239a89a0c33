#nullable enable
#pragma warning disable CS8073 // The result of the expression is always 'false' since a value of type 'Guid' is never equal to 'null' of type 'Guid?'

#pragma warning disable CA1054 // Change the parameter url to be of type System.Uri where possible.
#pragma warning disable CA1056 // Change the property URI to be of type System.Uri.

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.DependencyInjection.Extensions;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Controllers.AppVersion;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Client.Core.Controllers.PushNotification;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using Serenity.Services;

namespace Microsoft.Extensions.DependencyInjection;

[GeneratedCode("Bit.SourceGenerators", "8.11.0.1055")]
[DebuggerNonUserCode]
[ExcludeFromCodeCoverage]
public static partial class IHttpClientServiceCollectionExtensions
{
    public static void AddTypedHttpClients(this IServiceCollection services)
    {
        services.TryAddTransient<IAppVersionsController, AppVersionClient>();
        services.TryAddTransient<IAnalyticsLogController, AnalyticsLogClient>();
        services.TryAddTransient<IConfUserLogController, ConfUserLogClient>();
        services.TryAddTransient<IContentController, ContentClient>();
        services.TryAddTransient<IContentTagsController, ContentTagsClient>();
        services.TryAddTransient<ICouponCodesController, CouponCodesApiClient>();
        services.TryAddTransient<IAccountController, AccountApiClient>();
        services.TryAddTransient<IAccountsController, AccountsApiClient>();
        services.TryAddTransient<IUserController, UserApiClient>();
        services.TryAddTransient<IDeviceDetailsController, DeviceDetailsApiClient>();
        services.TryAddTransient<IExamAttemptController, ExamAttemptClient>();
        services.TryAddTransient<IFileController, FileApiClient>();
        services.TryAddTransient<IProductController, ProductApiClient>();
        services.TryAddTransient<IQueuedPushMessagesController, QueuedPushMessagesClient>();
        services.TryAddTransient<ISubscriberController, SubscriberApiClient>();
        services.TryAddTransient<IUserInactiveLogController, UserInactiveLogClient>();
        services.TryAddTransient<IUserWiseDailyContentUsageController, UserWiseDailyContentUsageController>();
        services.TryAddTransient<IPushNotificationController, PushNotificationController>();
    }

    internal class ApiClientBase
    {
        private NameValueCollection queryValues = HttpUtility.ParseQueryString(string.Empty);

        public void AddRawQueryString(string queryString)
        {
            queryValues.Add(HttpUtility.ParseQueryString(queryString));
        }

        public void AddQueryString(string key, object? value)
        {
            queryValues.Add(key, value?.ToString());
        }

        public void AddQueryStrings(Dictionary<string, object> queryStrings)
        {
            foreach (var key in queryStrings.Keys)
            {
                AddQueryString(key, queryStrings[key]);
            }
        }

        protected string? BuildQueryString()
        {
            if (queryValues is null || queryValues.Count == 0)
                return null;

            var collection = HttpUtility.ParseQueryString(string.Empty);

            foreach (string key in queryValues)
            {
                collection.Add(key, queryValues[key]);
            }

            queryValues.Clear();

            return collection.ToString();
        }
    }

    internal class AppVersionClient : ApiClientBase, IAppVersionsController, IAppController
    {
        private HttpClient httpClient;
        private JsonSerializerOptions jsonOptions;
        private IPrerenderStateService prerenderStateService;

        public AppVersionClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderStateService)
        {
            this.httpClient = httpClient;
            this.jsonOptions = jsonOptions;
            this.prerenderStateService = prerenderStateService;
        }

        public async Task<ListResponse<MinSupportVersion>> List(ListRequest request)
        {
            var url_ = StringTable.Get(28106);

            var queryString = BuildQueryString();
            if (queryString != null)
            {
                url_ = string.Concat(url_, StringTable.Get(27935), queryString);
            }

            return await prerenderStateService.GetValue<ListResponse<MinSupportVersion>>(url_, async () =>
            {
                HttpRequestMessage? httpRequestMessage = null;
                HttpResponseMessage? httpResponseMessage = null;

                try
                {
                    httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, url_);

                    httpRequestMessage.Options.TryAdd(StringTable.Get(28122), typeof(IAppVersionsController));
                    httpRequestMessage.Options.TryAdd(StringTable.Get(27905), StringTable.Get(27916));
                    httpRequestMessage.Options.TryAdd(StringTable.Get(28017), new Dictionary<string, Type>() { { StringTable.Get(28006), typeof(ListRequest) } });
                    httpRequestMessage.Options.TryAdd(StringTable.Get(27923), typeof(ListRequest));
                    httpRequestMessage.Options.TryAdd(StringTable.Get(28014), typeof(ListResponse<MinSupportVersion>));
                    httpRequestMessage.Content = JsonContent.Create(request, JsonSerializerOptionsExtensions.GetTypeInfo<ListRequest>(jsonOptions));

                    httpResponseMessage = await httpClient.SendAsync(httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);

                    return await httpResponseMessage.Content.ReadFromJsonAsync(JsonSerializerOptionsExtensions.GetTypeInfo<ListResponse<MinSupportVersion>>(jsonOptions));
                }
                finally
                {
                    httpResponseMessage?.Dispose();
                    httpRequestMessage?.Dispose();
                }
            });
        }
    }
}
