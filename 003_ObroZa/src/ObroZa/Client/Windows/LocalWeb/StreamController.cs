using EmbedIO.WebApi;

namespace ObroZa.Client.Windows.LocalWeb;

/// <summary>
/// The Web API controller of the main window's local web server, under AppConstants.LocalWebApiRoute.
/// It declares no routes: no page or window of this program calls that server, so every request
/// to it is answered 404.
/// </summary>
public class StreamController : WebApiController
{
}
