/*
 * Implements the activation controller interface as HTTP calls. Each method builds a POST request,
 * adds Options entries that name the controller interface, the parameter and return types,
 * serializes its argument to JSON with type info from jsonOptions, and sends it through
 * httpClient. It then reads the response body as the declared return type. The Options entries are
 * set on the request before sending, so they travel with it through the client's handler pipeline.
 */
using Serenity.Services;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class ActivationClient : ApiClientBase, ObroZa.Client.Core.Controllers.IActivationController, ObroZa.Client.Core.Controllers.IAppController
        {
            /// <summary>
            /// Uses SendAsync's default completion option, which buffers the whole response body
            /// before the call returns.
            /// </summary>
            public async Task<ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto> Retrieve(ObroZa.Shared.Dtos.ActivationRetriveDto activationRetrive, string bearer)
            {
                var __url = "";
                using var __httpRequestMessage = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, __url);
                // TryAdd only adds a key that is not already present; the message is new here, so
                // the entry is stored.
                __httpRequestMessage.Options.TryAdd(MiscHelpers.HttpRequestMessageOptionSymbol, typeof(ObroZa.Client.Core.Controllers.IActivationController)); 
                // Maps the parameter name "body" to its declared DTO type, so the request carries
                // the argument's static type with it.
                __httpRequestMessage.Options.TryAdd("$metadata", new System.Collections.Generic.Dictionary<string, System.Type> { { "body", typeof(ObroZa.Shared.Dtos.ActivationRetriveDto) } });
                __httpRequestMessage.Content = System.Net.Http.Json.JsonContent.Create(activationRetrive, jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.ActivationRetriveDto>());
                // ConfigureAwait(false) lets the continuation run on any thread instead of the
                // caller's captured context.
                var __httpResponseMessage = await httpClient.SendAsync(__httpRequestMessage).ConfigureAwait(continueOnCapturedContext: false); 
                // The using block disposes the response once the body is read, and also when
                // deserialization throws.
                using (__httpResponseMessage)
                {
                    __httpRequestMessage.Options.TryAdd("$responseType", typeof(ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto));
                    // The null-forgiving operator only silences the nullable warning on the type
                    // info. A JSON null body still yields a null result.
                    return await __httpResponseMessage.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto>()!).ConfigureAwait(continueOnCapturedContext: false);
                }
            }

            /// <summary>
            /// The cancellation token is passed to both SendAsync and ReadFromJsonAsync, so
            /// cancelling stops either the send or the body read.
            /// </summary>
            public async Task<Serenity.Services.ListResponse<ObroZa.Shared.Dtos.EvtaBexDto>> TeacherProductList(Serenity.Services.ListRequest body, CancellationToken cancellationToken = default)
            {
                var __url = "";
                using var __httpRequestMessage = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, __url);
                __httpRequestMessage.Options.TryAdd(MiscHelpers.HttpRequestMessageOptionSymbol, typeof(ObroZa.Client.Core.Controllers.IActivationController)); 
                __httpRequestMessage.Options.TryAdd("$name", nameof(TeacherProductList));
                // Records each parameter name with its declared type; the token is listed even
                // though it is never serialized into the body.
                __httpRequestMessage.Options.TryAdd("$parameters", new System.Collections.Generic.Dictionary<string, System.Type> { { "body", typeof(Serenity.Services.ListRequest) }, { "cancellationToken", typeof(System.Threading.CancellationToken) } });
                // Stores the request body type under a key taken from the string table.
                __httpRequestMessage.Options.TryAdd(StringTable.juv(25149), typeof(Serenity.Services.ListRequest));
                __httpRequestMessage.Options.TryAdd("$responseType", typeof(Serenity.Services.ListResponse<ObroZa.Shared.Dtos.EvtaBexDto>));
                __httpRequestMessage.Content = System.Net.Http.Json.JsonContent.Create(body, jsonOptions.GetTypeInfo<Serenity.Services.ListRequest>());
                // ResponseHeadersRead returns as soon as the headers arrive, and the body is then
                // streamed during deserialization inside the using block.
                var __httpResponseMessage = await httpClient.SendAsync(__httpRequestMessage, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(continueOnCapturedContext: false); 
                using (__httpResponseMessage)
                {
                    return await __httpResponseMessage.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<Serenity.Services.ListResponse<ObroZa.Shared.Dtos.EvtaBexDto>>()!, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
                }
            }

            public async Task<ObroZa.Shared.Dtos.CourseCompletion> CompleteCourseCourse(object emptyClass)
            {
                var __url = "";
                using var __httpRequestMessage = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, __url);
                __httpRequestMessage.Options.TryAdd(MiscHelpers.HttpRequestMessageOptionSymbol, typeof(ObroZa.Client.Core.Controllers.IActivationController)); 
                __httpRequestMessage.Options.TryAdd("$name", nameof(CompleteCourseCourse));
                __httpRequestMessage.Options.TryAdd("$parameters", new System.Collections.Generic.Dictionary<string, System.Type> { { "emptyClass", typeof(object) } });
                __httpRequestMessage.Options.TryAdd(StringTable.juv(25119), typeof(object));
                __httpRequestMessage.Options.TryAdd("$responseType", typeof(ObroZa.Shared.Dtos.CourseCompletion));
                // The argument is serialized with the JSON type info for object.
                __httpRequestMessage.Content = System.Net.Http.Json.JsonContent.Create(emptyClass, jsonOptions.GetTypeInfo<object>());
                // Unlike TeacherProductList, no cancellation token is passed to the send or to the
                // later read.
                var __httpResponseMessage = await httpClient.SendAsync(__httpRequestMessage, System.Net.Http.HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(continueOnCapturedContext: false); 
                using (__httpResponseMessage)
                {
                    return await __httpResponseMessage.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.CourseCompletion>()!).ConfigureAwait(continueOnCapturedContext: false);
                }
            }
        }
    }
}
