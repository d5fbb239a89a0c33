// Stand-in for EmbedIO.WebApi (not served here): a module for Web API controllers. The stand-in has
// no route attribute, so a controller declares no routes and the module answers every request 404.
namespace EmbedIO.WebApi
{
    public abstract class WebApiController
    {
    }

    public sealed class WebApiModule(string baseRoute) : WebModuleBase(baseRoute)
    {
        public override bool IsFinalHandler => true;

        public WebApiModule WithController<TController>(Func<TController> factory) where TController : WebApiController => this;

        protected override Task OnRequestAsync(IHttpContext context) => throw HttpException.NotFound();
    }
}
