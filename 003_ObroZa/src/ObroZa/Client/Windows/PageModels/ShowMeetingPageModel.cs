/*
 * Builds a local URL for joining a meeting: setting PageRequest runs OnPageRequestChanged, which
 * AES-decrypts the stored meeting number and password, re-encrypts each with CryptoHelper,
 * URL-encodes them with the display name and email from storage, and writes SourceUrl, then calls
 * the device coordinator.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Utils;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Services.Contracts;
using System.Web;

namespace ObroZa.Client.Windows.PageModels;

public partial class ShowMeetingPageModel : ObservableObject
{
    private EvtaBexDto? _currentProduct;
    [AutoInject] private readonly IBitDeviceCoordinator _deviceCoordinator;
    [AutoInject] private readonly IStorageService _storageService = default!;
    BCCrypt encrpt;
    /// <summary>
    /// The toolkit generates an observable SourceUrl property from this field, so views bound to it
    /// update.
    /// </summary>
    [ObservableProperty] string sourceUrl;

    [ObservableProperty] ShowPageRequest pageRequest;
    public EvtaBexDto CurrentProduct { get => _currentProduct; set => _currentProduct = value; }
    public ProductRetriveDto? ProductRetrive { get => _productRetrive; set => _productRetrive = value; }
    private ProductRetriveDto? _productRetrive;   
    public ShowMeetingPageModel()
    {        
    }

    private String GetPassword()
    {
        return "Obroza!@#";
    }
    /// <summary>
    /// Runs after PageRequest changes and needs ProductRetrive non-null; an exception caught before
    /// the format step leaves SourceUrl unchanged.
    /// </summary>
    async partial void OnPageRequestChanged(ShowPageRequest value)
    {        
        try {
            encrpt = new();
            CurrentProduct = value.Product;
            ProductRetrive = value.ProductRetrive;
        ZoomMeetingModel zoomModel = new();
            string rt = "";
            // URL-encoding afterwards keeps characters such as + or / intact as query values.
            rt = CryptoHelper.Encrypt(encrpt.AESDecryption(ProductRetrive.EncZoomMeetingID, GetPassword(),false));

            zoomModel.MeetingNumber = System.Web.HttpUtility.UrlEncode(rt);

            rt = CryptoHelper.Encrypt(encrpt.AESDecryption(ProductRetrive.EncZoomMeetingPassword, GetPassword(), false));
            zoomModel.Password = System.Web.HttpUtility.UrlEncode(rt);

            string uname =await _storageService.GetItem("DisplayName");
            zoomModel.Username = System.Web.HttpUtility.UrlEncode(uname);
            string email = await _storageService.GetItem("gmail");
            zoomModel.UserEmail = System.Web.HttpUtility.UrlEncode(email);
            
            // Values go in order meeting number, password, username, email to a local endpoint on
            // port 8080.
            SourceUrl = string.Format(@"http://127.0.0.1:8080/callCommand?meetingnumber={0}&psw={1}&username={2}&useremail={3}", zoomModel.MeetingNumber, zoomModel.Password, zoomModel.Username, zoomModel.UserEmail);

            await _deviceCoordinator.SetSecure("");
        }
        catch (Exception ex)
        {
        }
    }
}
