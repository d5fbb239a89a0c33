// Stand-in for the WPF program's start (App, Program.ConfigureServices, MainWindow2): hosts the
// Core in ASP.NET Core with interactive server rendering instead of a BlazorWebView.
using Microsoft.AspNetCore.Http.HttpResults;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.NopServices;
using ObroZa.Client.Windows.Services;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Services.Contracts;
using ObroZa.WebHost.Components;
using ObroZa.WebHost.Services;

var builder = WebApplication.CreateBuilder(args);
// The Core's and the stand-ins' static files are served from their projects when run from a build.
builder.WebHost.UseStaticWebAssets();

var settings = builder.Configuration.GetSection("ObroZa");
AppConstants.BaseUrl = settings["ApiBaseUrl"]!;
NopSettings.ShopBackendUrl = settings["ShopBackendUrl"]!;
var dataDirectory = Path.GetFullPath(settings["DataDirectory"]!, builder.Environment.ContentRootPath);

// The BlazorWebView host renders the Core in-process without prerendering.
AppRenderMode.IsBlazorHybrid = true;
AppRenderMode.PrerenderEnabled = false;

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddClientCoreServices();
builder.Services.AddWebHostServices(dataDirectory);
builder.Services.AddScoped<IExceptionHandler, WindowsExceptionHandler>();
builder.Services.AddSingleton<IWindowEventsService, WindowsEventsService>();
builder.Services.AddSingleton<IScreenService, WindowsScreenService>();

var app = builder.Build();

await app.Services.PrepareClientStoresAsync();
AppConstants.DeviceKey = await app.Services.GetRequiredService<IBitDeviceCoordinator>().GetDeviceId();
AppConstants.Platform = "overlayWindow";

app.UseAntiforgery();
app.MapStaticAssets();
// The BlazorWebView host authorizes no HTTP request: every page is served, and sign-in is decided
// inside the Core (AuthorizeRouteView over AuthenticationManager).
app.MapRazorComponents<App>()
    .AddInteractiveServerRenderMode()
    .AddAdditionalAssemblies(typeof(Routes).Assembly)
    .AllowAnonymous();
app.MapLocalFiles();
// The BlazorWebView serves its host page for every address without a file extension, so a full
// load of an address that no page declares starts the Core there and its Router shows NotFound.
app.MapFallback(() => new RazorComponentResult<App>());

app.Run();

public partial class Program;
