/*
 * Shows the signed-in user's notifications in a paged grid. On init it checks authentication,
 * reads the user id from storage and loads the notifications. They come from an HTTP backend when
 * AppConstants.Iscommerce is set; otherwise they come from the queued push messages controller,
 * limited to that user's unread messages. The loaded list is wrapped in an items provider that
 * pages in memory, and BuildRenderTree feeds it to a grid whose paginator shares the same
 * Pagination state. IsLoading switches a spinner on and off above the grid.
 */
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Components.Layout;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Services.Contracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http.Json;
using System.Security.Claims;
using Bit.BlazorUI;
using IdentityModel.Client;
using Serenity.Services;

namespace ObroZa.Client.Core.Components.Pages;

[Authorize]
[Route("/notifications")]
public partial class NotificationsPage : AppComponentBase
{

    /// <summary>
    /// The grid and the paginator both receive this one instance, so a page change made in the
    /// paginator reaches the grid. Ten items are shown per page.
    /// </summary>
    private BitDataGridPaginationState Pagination = new() { ItemsPerPage = 10 };

    [AutoInject] private IStorageService _storageService = default!;
    [AutoInject] private IAuthTokenProvider _authTokenProvider = default!;
    [AutoInject] public IDbContextFactory<ClientAppDbContext> AppDbContextFactory { get; set; } = default!;
    [AutoInject] private IQueuedPushMessagesController _queuedPushMessagesController = default!;


    /// <summary>
    /// This stays 0 until OnInitAsync reads it from storage. Both load paths in getallitem filter
    /// on it.
    /// </summary>
    int userId = 0;
    private bool isDialogOpen;
    private string dialogMessage = default!;
    private string dialogTitle = default!;

    /// <summary>
    /// The authentication check comes before anything is read or loaded. The notifications are
    /// loaded before base.OnInitAsync runs.
    /// </summary>
    protected override async Task OnInitAsync()
    {
        var authState = await AuthenticationManager.GetAuthenticationStateAsync();
        // Returning right after the redirect keeps an unauthenticated visitor from triggering a
        // load with userId still 0.
        if (authState.User.IsAuthenticated() is false)
        {
            NavigationManager.NavigateTo(Routes.SignIn);
            return;
        }
        var user_string = await _storageService.GetItem("user");
        // Convert.ToInt32 gives 0 for a null string and throws FormatException for non-numeric
        // text. This call is outside any try block, so that exception leaves OnInitAsync.
        userId = Convert.ToInt32(user_string);
        var token = await _authTokenProvider.GetAccessTokenAsync();
        await using var _appDbContext = await AppDbContextFactory.CreateDbContextAsync();

        // getallitem catches and reports its own exceptions, so a failed load does not stop base
        // initialization.
        await getallitem();
        // Any exception from base initialization is passed to ExceptionHandler instead of
        // propagating.
        try
        {
            await base.OnInitAsync();
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle(ex);
        }
        return;
    }

    static List<Notification>? notifications = null;

    /// <summary>
    /// This provider is rebuilt on every load, and the grid reads its pages through it.
    /// </summary>
    private BitDataGridItemsProvider<Notification> items = default!;

    /// <summary>
    /// Fills the notifications list from one of two sources, then wraps it in the grid's items
    /// provider.
    /// </summary>
    private async Task getallitem()
    {
        IsLoading = true;
        try
        {
            // A fresh list on each call means a reload replaces the earlier results instead of
            // appending to them.
            notifications = new List<Notification>();
            if(AppConstants.Iscommerce)
            {
                var token = await _authTokenProvider.GetAccessTokenAsync();

                using var client = new HttpClient();

                {
                    var data = new Dictionary<string, object>();

                    // The request body is a JSON object with a single userID field, for example
                    // {"userID": 42}.
                    data["userID"] = userId;

                    // The access token fetched just above is sent as a bearer token.
                    client.SetBearerToken(token);


                    client.BaseAddress = new Uri("https://shop-backend.example/");

                    {
                        var response1 = await client.PostAsJsonAsync("api/notification/push_notif_by_id_obroza", data);

                        var response2 = await response1.Content.ReadFromJsonAsync<List<ComNotifications>>();

                        // Each entry's Request string holds JSON that is deserialized into a
                        // Request, and its Notification is what gets shown.
                        foreach (var a in response2)
                        {
                            a.RequestDto = System.Text.Json.JsonSerializer.Deserialize<Request>(a.Request);
                            notifications.Add(a.RequestDto?.Notification);
                        }
                    }
                }
            }
            else
            {
                {
                    // Details columns are requested, filtered to rows where UserID equals userId
                    // and IsRead is false, so only unread messages appear.
                    var request2 = new ListRequest();

                    request2.ColumnSelection = ColumnSelection.Details;

                    request2.EqualityFilter = new Dictionary<string, object>() { { "UserID", userId }, { "IsRead", false } };


                    var response = await _queuedPushMessagesController.List(request2);

                    // Each entity is mapped with Message to Body, ImageUrl to Image and Title to
                    // Title.
                    foreach (var ent in response.Entities)
                    {
                        notifications.Add(new Notification()
                        {
                            Body = ent.Message,
                            Image = ent.ImageUrl,
                            Title = ent.Title,
                        });
                    }
                }



            }


            // Pages are cut from the in-memory list. With 35 notifications, StartIndex 20 and
            // Count 10 return items 20 to 29 and a total of 35, which the paginator uses to count
            // pages. A null Count falls back to 10.
            items = new BitDataGridItemsProvider<Notification>(async req =>
            {
                try
                {
                    IsLoading = true;
                    return BitDataGridItemsProviderResult.From(
                     [.. notifications.Skip(req.StartIndex).Take(req.Count ?? 10)],
                     notifications.Count);


                }
                catch
                {
                    // Any failure while paging yields an empty page with a total of 0.
                    return BitDataGridItemsProviderResult.From(new List<Notification>(), 0);
                }
                finally
                {
                    // Clearing the flag and calling StateHasChanged re-renders the page, so the
                    // spinner goes away after each page request.
                    IsLoading = false;
                    this.StateHasChanged();
                }


            });
        }
        catch (Exception ex)
        {
            // Loading errors go to ExceptionHandler instead of escaping to OnInitAsync.
            ExceptionHandler.Handle(ex);
        }
        finally
        {
            // The flag is reset even when loading throws, so the spinner does not stay on.
            IsLoading = false;
        }

        return;
    }
    
    /// <summary>
    /// Assigned by the reference capture in BuildRenderTree.
    /// </summary>
    private BitDataGrid<Notification> dataGrid = default!;
    private bool IsLoading;
    public override void Dispose()
    {

    }

    private ConfirmMessageBox confirmMessageBox = default!;
    private async Task AcceptFriend(Notification  request)
    {
      
           
    }

    /// <summary>
    /// The sequence numbers are fixed literals tied to each position, which lets Blazor's diffing
    /// match frames across renders. When editing, keep each one unique and in increasing order.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, StringTable.juv(46437), (RenderFragment)(titleBuilder =>
        {
            titleBuilder.AddContent(2, StringTable.juv(35265));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(3, StringTable.juv(35460));
        builder.OpenElement(4, StringTable.juv(35475));
        builder.AddAttribute(5, StringTable.juv(46410), StringTable.juv(35504));
        builder.AddAttribute(6, StringTable.juv(35479));
        // The spinner is rendered only while IsLoading is true. The grid below is rendered in
        // every case.
        if (IsLoading)
        {
            builder.OpenElement(7, StringTable.juv(35475));
            builder.AddAttribute(8, StringTable.juv(46410), StringTable.juv(35361));
            builder.AddAttribute(9, StringTable.juv(35479));
            builder.OpenComponent<BitSpinnerLoading>(10);
            builder.AddComponentParameter(11, StringTable.juv(35465), (BitSize?)BitSize.Large);
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.OpenElement(12, StringTable.juv(35475));
        builder.AddAttribute(13, StringTable.juv(46410), StringTable.juv(35639));
        builder.AddAttribute(14, StringTable.juv(35479));
        // The grid is given the items provider, a boolean parameter and the shared Pagination
        // state.
        builder.OpenComponent<BitDataGrid<Notification>>(15);
        builder.AddComponentParameter(16, StringTable.juv(35785), items);
        builder.AddComponentParameter(17, StringTable.juv(35821), true);
        builder.AddComponentParameter(18, StringTable.juv(35806), Pagination);
        builder.AddAttribute(19, StringTable.juv(46437), (RenderFragment)(columnsBuilder =>
        {
            // The first template column shows each notification's Image. Clicking it calls
            // AcceptFriend with that row's notification.
            TemplateColumnRenderers.RenderTemplateColumn<Notification>(columnsBuilder, 20, null, 21, (RenderFragment<Notification>)(notification => imageBuilder =>
            {
                imageBuilder.OpenComponent<BitImage>(22);
                imageBuilder.AddComponentParameter(23, StringTable.juv(36579), (BitImageFit?)BitImageFit.CenterCover);
                imageBuilder.AddComponentParameter(24, StringTable.juv(36588), StringTable.juv(36607));
                imageBuilder.AddComponentParameter(25, StringTable.juv(35131), StringTable.juv(36607));
                imageBuilder.AddComponentParameter(26, StringTable.juv(35127), notification.Image);
                imageBuilder.AddComponentParameter(27, StringTable.juv(35279), EventCallback.Factory.Create<MouseEventArgs>(this, () => AcceptFriend(notification)));
                imageBuilder.CloseComponent();
            }));
            columnsBuilder.AddMarkupContent(28, StringTable.juv(35263));
            // The second template column shows a card with the notification's Title in a BitText
            // and its Body in a BitMessage.
            TemplateColumnRenderers.RenderTemplateColumnSecondary<Notification>(columnsBuilder, 29, null, 30, (RenderFragment<Notification>)(notification => cardBuilder =>
            {
                cardBuilder.OpenComponent<BitCard>(31);
                cardBuilder.AddComponentParameter(32, StringTable.juv(36021), (BitColorKind?)BitColorKind.Primary);
                cardBuilder.AddComponentParameter(33, StringTable.juv(36454), (BitColorKind?)BitColorKind.Secondary);
                cardBuilder.AddAttribute(34, StringTable.juv(36419), (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.OpenComponent<BitText>(35);
                    contentBuilder.AddComponentParameter(36, StringTable.juv(36000), StringTable.juv(35988));
                    contentBuilder.AddAttribute(37, StringTable.juv(35942), (RenderFragment)(titleBuilder =>
                    {
                        titleBuilder.AddContent(38, notification.Title);
                    }));
                    contentBuilder.CloseComponent();
                    contentBuilder.AddMarkupContent(39, StringTable.juv(35923));
                    contentBuilder.OpenComponent<BitMessage>(40);
                    contentBuilder.AddAttribute(41, StringTable.juv(35942), (RenderFragment)(bodyBuilder =>
                    {
                        bodyBuilder.AddContent(42, notification.Body);
                    }));
                    contentBuilder.CloseComponent();
                }));
                cardBuilder.CloseComponent();
            }));
        }));
        builder.AddComponentReferenceCapture(43, value => dataGrid = (BitDataGrid<Notification>)value);
        builder.CloseComponent();
        builder.AddMarkupContent(44, StringTable.juv(35713));
        // The paginator receives the same Pagination instance as the grid, so their paging stays
        // in step.
        builder.OpenComponent<BitDataGridPaginator>(45);
        builder.AddComponentParameter(46, StringTable.juv(35731), Pagination);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(47, StringTable.juv(35429));
        // Title, message and open state come from the fields. The bool callback writes the new
        // state back to isDialogOpen, so a dialog closed by the user stays closed on the next
        // render.
        builder.OpenComponent<BitDialog>(48);
        builder.AddComponentParameter(49, StringTable.juv(35737), dialogTitle);
        builder.AddComponentParameter(50, StringTable.juv(35338), dialogMessage);
        builder.AddComponentParameter(51, StringTable.juv(35440), isDialogOpen);
        builder.AddComponentParameter(52, StringTable.juv(35447), EventCallback.Factory.Create<bool>(this, (bool value) => { isDialogOpen = value; }));
        builder.CloseComponent();
        builder.AddMarkupContent(53, StringTable.juv(35429));
        // The captured instance is kept in confirmMessageBox.
        builder.OpenComponent<ConfirmMessageBox>(54);
        builder.AddComponentReferenceCapture(55, value => confirmMessageBox = (ConfirmMessageBox)value);
        builder.CloseComponent();
    }
}
