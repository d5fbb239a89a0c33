/*
 * View model that turns a page request into a meeting address the view can bind to. Setting
 * PageRequest runs the generated OnPageRequestChanged, which keeps the request's product and
 * retrieval data, decrypts the meeting ID and password with the product key, re-encrypts each
 * through CryptoHelper and URL-encodes the result into MeetingRequest. Name and email come from
 * storage under WmName and WEmail. All four values are joined into the query string of SourceUrl;
 * any failure, including a null request, is shown in a message box.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Pages;
using ObroZa.Client.Windows.Utils;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Services.Contracts;
using System;
using System.Web;
using System.Windows;

namespace ObroZa.Client.Windows.PageModels;

public partial class ZoomMeetingPageModel : ObservableObject
{
    public EvtaBexDto? CurrentProduct { get; set; }
    public ProductRetriveDto? ProductRetrive { get; set; }

    [AutoInject] private readonly IBitDeviceCoordinator deviceCoordinator = default!;
    [AutoInject] private readonly IStorageService storageService = default!;

    [ObservableProperty]
    string? sourceUrl;

    /// <summary>
    /// Returns the static EvtaBexDto.ProductKey, so every instance decrypts with the same key.
    /// </summary>
    private string GetKey()
    {
        return EvtaBexDto.ProductKey;
    }

    [ObservableProperty]
    ZoomMeetingRequest meetingRequest = new();

    [ObservableProperty]
    ShowPageRequest? pageRequest;

    async partial void OnPageRequestChanged(ShowPageRequest? value)
    {
        try
        {
            BCCrypt bcc = new BCCrypt();
            CurrentProduct = value!.Product;
            ProductRetrive = value.ProductRetrive;

            var EncMeetingID = CryptoHelper.Encrypt(bcc.AESDecryption(ProductRetrive.EncZoomMeetingID, GetKey(), false));
            // UrlEncode escapes characters such as '&' or '=' so a value cannot split or end its
            // query parameter.
            MeetingRequest.MeetingNumber = HttpUtility.UrlEncode(EncMeetingID);
            var EncMeetingPassword = CryptoHelper.Encrypt(bcc.AESDecryption(ProductRetrive.EncZoomMeetingPassword, GetKey(), false));
            MeetingRequest.MeetingPassword = HttpUtility.UrlEncode(EncMeetingPassword);
            var meetName = (await storageService.GetItem("WmName"));
            var meetEmail = (await storageService.GetItem("WEmail"));

            MeetingRequest.MeetingName = HttpUtility.UrlEncode(meetName);
            MeetingRequest.MeetingEmail = HttpUtility.UrlEncode(meetEmail);

            // Assigning through the generated SourceUrl property raises PropertyChanged, letting a
            // bound view load the new address.
            SourceUrl = string.Format($"https://sf.zalritia.com:50010/?mn={MeetingRequest.MeetingNumber}&pwd={MeetingRequest.MeetingPassword}&un={MeetingRequest.MeetingName}&email={MeetingRequest.MeetingEmail}");
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
}
