/*
 * Registers the client core's services in a dependency-injection container and then readies its
 * two local EF Core stores. AddClientCoreServices runs at startup on the IServiceCollection.
 * PrepareClientStoresAsync runs later on the built provider and depends on the two DbContext
 * factories that AddClientCoreServices registers at its end. HTTP traffic of the scoped HttpClient
 * enters at RequestHeadersDelegationHandler, which, like the other handler types, is resolved from
 * the same container.
 */
using System.Text.Json;
using Bit.BlazorUI;
using Bit.Butil;
using System.Text.Json.Serialization.Metadata;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.Contracts.NopContracts;
using ObroZa.Client.Core.Services.Contracts.Validation;
using ObroZa.Client.Core.Services.HttpMessageHandlers;
using ObroZa.Client.Core.Services.NopServices;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services;
using ObroZa.Shared.Services.Contracts;

namespace Microsoft.Extensions.DependencyInjection;

public static class IClientCoreServiceCollectionExtensions
{
    /// <summary>
    /// The Core's own services, its typed HTTP clients and local stores. The host adds what only
    /// it has: IStorageService, IBitDeviceCoordinator, IExceptionHandler, the file, player,
    /// container, download, screen and window services.
    /// </summary>
    public static IServiceCollection AddClientCoreServices(this IServiceCollection services)
    {
        // One options instance is shared by every consumer. Property names match regardless of
        // case. Combine asks AppJsonContext's source-generated metadata first and falls back to
        // the reflection-based DefaultJsonTypeInfoResolver only for types the context does not
        // describe.
        services.AddSingleton(new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            TypeInfoResolver = JsonTypeInfoResolver.Combine(AppJsonContext.Default, new DefaultJsonTypeInfoResolver())
        });

        // Transient, so each resolution yields a fresh handler instance rather than one instance
        // shared across clients and scopes.
        services.AddTransient<HttpClientHandler>();
        services.AddTransient<ExceptionDelegatingHandler>();
        services.AddTransient<RetryDelegatingHandler>();
        services.AddTransient<AuthDelegatingHandler>();
        services.AddTransient<RequestHeadersDelegationHandler>();
        // The client takes its handler from the container, and disposing the client (at the end of
        // its scope) also disposes that handler. Relative request URIs resolve against
        // AppConstants.BaseUrl.
        services.AddScoped(sp => new HttpClient(sp.GetRequiredService<RequestHeadersDelegationHandler>())
        {
            BaseAddress = new Uri(AppConstants.BaseUrl)
        });
        services.AddTypedHttpClients();

        services.AddLocalization();
        services.AddAuthorizationCore();
        services.AddScoped<AuthenticationManager>();
        // Forwards to the same scoped AuthenticationManager instance, so components reading
        // authentication state and code calling the manager see one state per scope; a separate
        // registration would create a second, unsynchronised instance.
        services.AddScoped<AuthenticationStateProvider>(sp => sp.GetRequiredService<AuthenticationManager>());
        services.AddScoped<IAuthTokenProvider, AuthTokenProvider>();
        services.AddScoped<Cookie>();
        services.AddScoped<Navigator>();
        services.AddScoped<Keyboard>();
        services.AddScoped<Window>();
        services.AddScoped<BitThemeManager>();

        services.AddScoped<IPubSubService, PubSubService>();
        services.AddScoped<IPrerenderStateService, PrerenderStateService>();
        services.AddScoped<IRequestProvider, RequestProvider>();
        // Singletons outlive every scope, so these two are shared by all scopes and cannot take
        // scoped services.
        services.AddSingleton<IDateTimeProvider, DateTimeProvider>();
        services.AddSingleton<CultureInfoManager>();
        services.AddScoped<MessageBoxService>();
        services.AddScoped<CarrierService>();

        services.AddScoped<IContentService, ContentService>();
        services.AddScoped<IContentTrackingService, ContentTrackingService>();
        services.AddScoped<IDataService, DataService>();
        services.AddScoped<ISyncService, SyncService>();
        services.AddScoped<ILocalSyncService, LocalSyncService>();
        services.AddScoped<IProductService, ProductService>();
        services.AddScoped<IProductActivationService, ProductActivationService>();
        services.AddScoped<IValidationService, ValidationService>();
        services.AddScoped<INopAuthService, NopAuthService>();
        services.AddScoped<INopServices, NopServices>();
        services.AddScoped<AutoplayService>();
        services.AddScoped<DictionaryService>();

        // Factories rather than contexts: callers create a short-lived context per unit of work
        // and dispose it, as PrepareClientStoresAsync and ExamPage.ClearAnswerAsync do.
        services.AddDbContextFactory<ClientAppDbContext>();
        services.AddDbContextFactory<ExamAppDbContext>();

        return services;
    }

    /// <summary>
    /// Creates the local stores, or brings them up to date: the client store through its
    /// migrations, the exam store from its model.
    /// </summary>
    public static async Task PrepareClientStoresAsync(this IServiceProvider services)
    {
        // Each context is disposed when the method ends. The stores are prepared one after the
        // other, client first, so a failed migration throws before the exam store is touched.
        await using var clientDb = await services.GetRequiredService<IDbContextFactory<ClientAppDbContext>>().CreateDbContextAsync();
        // Creates the database if it is missing and applies any pending migrations.
        await clientDb.Database.MigrateAsync();

        await using var examDb = await services.GetRequiredService<IDbContextFactory<ExamAppDbContext>>().CreateDbContextAsync();
        // Builds the schema from the model only when the database does not exist yet; an existing
        // exam store is left as it is, so later model changes do not reach it here.
        await examDb.Database.EnsureCreatedAsync();
    }
}
