// Stand-in for EmbedIO.WebApi (not served here): attribute-routed controllers whose results are sent as JSON.
using System.Reflection;
using System.Text.Json;
using EmbedIO.Routing;

namespace EmbedIO.Routing
{
    /// <summary>Marks a public controller method as the handler of <paramref name="route"/> (relative to the Web API base route).
    /// Segments written {name} capture a path segment into the method parameter of that name.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class RouteAttribute(HttpVerbs verb, string route) : Attribute
    {
        public HttpVerbs Verb { get; } = verb;
        public string Route { get; } = route;
    }
}

namespace EmbedIO.WebApi
{
    public abstract class WebApiController
    {
        public IHttpContext HttpContext { get; internal set; } = null!;
        public CancellationToken CancellationToken => HttpContext.CancellationToken;
        protected IHttpRequest Request => HttpContext.Request;
        protected IHttpResponse Response => HttpContext.Response;
    }

    public sealed class WebApiModule : WebModuleBase
    {
        private readonly List<(HttpVerbs Verb, string[] Segments, MethodInfo Method, Func<WebApiController> Factory)> _routes = new();

        public WebApiModule(string baseRoute) : base(baseRoute) { }

        public override bool IsFinalHandler => true;

        public WebApiModule RegisterController<TController>(Func<TController> factory) where TController : WebApiController
        {
            foreach (var method in typeof(TController).GetMethods(BindingFlags.Public | BindingFlags.Instance))
                foreach (var attr in method.GetCustomAttributes<RouteAttribute>())
                    _routes.Add((attr.Verb, Split(attr.Route), method, factory));
            return this;
        }

        private static string[] Split(string path) => path.Split('/', StringSplitOptions.RemoveEmptyEntries);

        protected override async Task OnRequestAsync(IHttpContext context)
        {
            var path = Split(context.RequestedPath);
            var verb = context.Request.HttpVerb;
            var pathMatched = false;
            foreach (var (routeVerb, segments, method, factory) in _routes)
            {
                var values = Match(segments, path);
                if (values == null) continue;
                pathMatched = true;
                if (routeVerb != HttpVerbs.Any && routeVerb != verb) continue;

                var controller = factory();
                controller.HttpContext = context;
                var args = method.GetParameters().Select(p => Bind(p, values, context)).ToArray();
                object? result;
                try { result = method.Invoke(controller, args); }
                catch (TargetInvocationException e) when (e.InnerException != null) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException); throw; }
                if (result is Task task)
                {
                    await task.ConfigureAwait(false);
                    var type = method.ReturnType;
                    if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(Task<>)) return;
                    result = type.GetProperty(nameof(Task<object>.Result))!.GetValue(task);
                }
                else if (method.ReturnType == typeof(void)) return;
                if (!context.IsHandled) await context.SendDataAsync(result).ConfigureAwait(false);
                return;
            }
            throw pathMatched ? new HttpException(405) : HttpException.NotFound();
        }

        private static Dictionary<string, string>? Match(string[] route, string[] path)
        {
            if (route.Length != path.Length) return null;
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < route.Length; i++)
            {
                if (route[i].StartsWith('{') && route[i].EndsWith('}')) values[route[i][1..^1].TrimEnd('?')] = path[i];
                else if (!string.Equals(route[i], path[i], StringComparison.OrdinalIgnoreCase)) return null;
            }
            return values;
        }

        private static object? Bind(ParameterInfo p, Dictionary<string, string> values, IHttpContext context)
        {
            if (p.ParameterType == typeof(IHttpContext)) return context;
            if (p.ParameterType == typeof(CancellationToken)) return context.CancellationToken;
            var text = values.TryGetValue(p.Name!, out var v) ? v : context.Request.QueryString[p.Name];
            if (text == null) return p.HasDefaultValue ? p.DefaultValue : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
            var target = Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType;
            try
            {
                return target == typeof(string) ? text
                    : target.IsEnum ? Enum.Parse(target, text, true)
                    : target == typeof(Guid) ? Guid.Parse(text)
                    : Convert.ChangeType(text, target, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException or ArgumentException)
            {
                throw HttpException.BadRequest($"Bad value for '{p.Name}'.");
            }
        }
    }

    public static class WebApiModuleExtensions
    {
        public static WebApiModule WithController<TController>(this WebApiModule module, Func<TController> factory) where TController : WebApiController
            => module.RegisterController(factory);
    }
}
