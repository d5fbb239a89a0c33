/*
 * View model that fills MeetingRequest with plain meeting details when a page request arrives.
 * Setting PageRequest runs the generated OnPageRequestChanged, which keeps the request's product
 * and retrieval data, decrypts the meeting ID and password with the product key, and reads the
 * user's first name and email from storage under FirstName and Email. The values are stored
 * without re-encryption or URL-encoding, and no address is built. Errors, including a null
 * request, appear in a message box.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Utils;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Services.Contracts;
using System;
using System.Web;
using System.Windows;

namespace ObroZa.Client.Windows.PageModels;

public partial class ZoomPageModel : ObservableObject
{
    public EvtaBexDto? CurrentProduct { get; set; }
    public ProductRetriveDto? ProductRetrive { get; set; }

    [AutoInject] private readonly IBitDeviceCoordinator deviceCoordinator = default!;
    [AutoInject] private readonly IStorageService storageService = default!;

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

            // AESDecryption gets the shared EvtaBexDto.ProductKey; a missing or malformed
            // encrypted value throws and is reported by the catch.
            var EncMeetingID = bcc.AESDecryption(ProductRetrive.EncZoomMeetingID, GetKey(), false);
            MeetingRequest.MeetingNumber = EncMeetingID;
            var EncMeetingPassword = bcc.AESDecryption(ProductRetrive.EncZoomMeetingPassword, GetKey(), false);
            MeetingRequest.MeetingPassword = EncMeetingPassword;
            // If a storage read fails here, MeetingRequest already holds the decrypted ID and
            // password, so the update is left partial.
            var meetName = await storageService.GetItem("FirstName");
            MeetingRequest.MeetingName = meetName;
            var meetEmail = await storageService.GetItem("Email");
            MeetingRequest.MeetingEmail = meetEmail;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
}
