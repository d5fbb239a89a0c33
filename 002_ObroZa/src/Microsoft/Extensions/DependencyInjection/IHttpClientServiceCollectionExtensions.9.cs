/*
 * Three request objects nested in the exam-attempt client each send one POST to their Url through
 * the owning client's httpClient and decode the JSON reply with that client's jsonOptions. Before
 * sending, each tags the request with in-process options naming the controller contract, a method
 * name, a parameter-name-to-type map, the body type and the return type, so handlers in the
 * HttpClient pipeline can tell which call is running. ActivationListRequest posts
 * activationListDto, ExamAttemptSyncRequest posts a bare attempt id, and ExamSyncRequest posts no
 * body.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Serenity.Services;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class ExamAttemptClient : ApiClientBase, ObroZa.Client.Core.Controllers.IExamAttemptController, ObroZa.Client.Core.Controllers.IAppController
    {
        internal sealed partial class ActivationListRequest
        {
            internal async global::System.Threading.Tasks.Task<Serenity.Services.ListResponse<ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>> IndexAsync()
            {
                using HttpRequestMessage _req = new(HttpMethod.Post, Url);

                // Request options are an in-process property bag seen by message handlers, not
                // headers sent over the wire; on a fresh request every TryAdd here succeeds.
                _req.Options.TryAdd("BITHAGENSERVICECONTRACT", typeof(global::ObroZa.Client.Core.Controllers.IExamAttemptController));
                _req.Options.TryAdd("BITHAGENSERVICEMETHODNAME", nameof(IndexAsync));

                // Keys are parameter names and values their CLR types, so handlers can map the
                // body back to a named argument.
                var dictParams = new Dictionary<string, Type>();
                dictParams.Add("request", typeof(ObroZa.Shared.Dtos.ActivationListDto));
                _req.Options.TryAdd("BITHAGENSERVICEMETHODPARAMETERS", dictParams);
                _req.Options.TryAdd("BITHAGENSERVICEMETHODBODYTYPE", typeof(ObroZa.Shared.Dtos.ActivationListDto));
                _req.Options.TryAdd("BITHAGENSERVICEMETHODRETURNTYPE", typeof(global::Serenity.Services.ListResponse<ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>));

                // GetTypeInfo resolves serialization metadata from the owner's jsonOptions, so
                // ActivationListDto must be resolvable there or the call throws before sending.
                _req.Content = global::System.Net.Http.Json.JsonContent.Create(activationListDto, global::System.Text.Json.JsonSerializerOptionsExtensions.GetTypeInfo<global::ObroZa.Shared.Dtos.ActivationListDto>(Owner.jsonOptions), null);

                using HttpResponseMessage _res = await Owner.httpClient.SendAsync(_req, HttpCompletionOption.ResponseHeadersRead);
                // With ResponseHeadersRead the body is still streaming, so it is read inside the
                // using scope that keeps the response alive; a JSON null body yields a null
                // result.
                var _result = await global::System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<Serenity.Services.ListResponse<ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>>(_res.Content, global::System.Text.Json.JsonSerializerOptionsExtensions.GetTypeInfo<global::Serenity.Services.ListResponse<ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>>(Owner.jsonOptions), default);
                return _result;
            }

        }

        internal sealed class ExamAttemptSyncRequest
        {
            public string Url;
            /// <summary>
            /// Sent as the whole request body, not as a query value.
            /// </summary>
            public int ExamAttemptId;
            /// <summary>
            /// Supplies the shared httpClient and jsonOptions.
            /// </summary>
            public ExamAttemptClient Client;

            internal async global::System.Threading.Tasks.Task<ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse> SyncAttemptAsync()
            {
                using HttpRequestMessage _req = new(HttpMethod.Post, Url);

                _req.Options.TryAdd("BITHAGENSERVICECONTRACT", typeof(global::ObroZa.Client.Core.Controllers.IExamAttemptController));
                // Handlers see this fixed name, not the C# method name SyncAttemptAsync.
                _req.Options.TryAdd("BITHAGENSERVICEMETHODNAME", "CheckAndSyncExam");

                var dictParams = new Dictionary<string, Type>();
                dictParams.Add("examAttemptId", typeof(int));
                _req.Options.TryAdd("BITHAGENSERVICEMETHODPARAMETERS", dictParams);
                _req.Options.TryAdd("BITHAGENSERVICEMETHODBODYTYPE", typeof(int));
                _req.Options.TryAdd("BITHAGENSERVICEMETHODRETURNTYPE", typeof(ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse));

                // The int is written as a bare JSON number, so ExamAttemptId 42 gives the body 42
                // with no wrapping object.
                _req.Content = global::System.Net.Http.Json.JsonContent.Create(ExamAttemptId, global::System.Text.Json.JsonSerializerOptionsExtensions.GetTypeInfo<int>(Client.jsonOptions), null);

                using HttpResponseMessage _res = await Client.httpClient.SendAsync(_req, HttpCompletionOption.ResponseHeadersRead);
                var _result = await global::System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<global::ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse>(_res.Content, global::System.Text.Json.JsonSerializerOptionsExtensions.GetTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse>(Client.jsonOptions));
                return _result;
            }
        }

        internal sealed class ExamSyncRequest
        {
            public string Url;
            public ExamAttemptClient Client;

            internal async global::System.Threading.Tasks.Task<ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse> SyncAllAsync()
            {
                using HttpRequestMessage _req = new(HttpMethod.Post, Url);

                _req.Options.TryAdd("BITHAGENSERVICECONTRACT", typeof(ObroZa.Client.Core.Controllers.IExamAttemptController));
                _req.Options.TryAdd("BITHAGENSERVICEMETHODNAME", "DownloadFromServerAsync");

                // The empty map records a call with no parameters; no body-type option or Content
                // is set, so the POST goes out without a body.
                var dictParams = new Dictionary<string, Type>();
                _req.Options.TryAdd("BITHAGENSERVICEMETHODPARAMETERS", dictParams);
                _req.Options.TryAdd("BITHAGENSERVICEMETHODRETURNTYPE", typeof(ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse));

                using HttpResponseMessage _res = await Client.httpClient.SendAsync(_req, HttpCompletionOption.ResponseHeadersRead);
                var _result = await global::System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<global::ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse>(_res.Content, global::System.Text.Json.JsonSerializerOptionsExtensions.GetTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse>(Client.jsonOptions));
                return _result;
            }
        }
    }
}
