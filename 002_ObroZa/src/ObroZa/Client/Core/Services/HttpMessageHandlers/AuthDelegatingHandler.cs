using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Services.HttpMessageHandlers
{
	/// <summary>
	/// An HttpMessageHandler that can be used to automatically attach the access token to outgoing requests.
	/// </summary>
	public class AuthDelegatingHandler : DelegatingHandler
	{
		private IAuthTokenProvider authTokenProvider;
		private IServiceProvider serviceProvider;
		private readonly IStorageService storageService;

		/// <summary>
		/// Constructs an <see cref="AuthDelegatingHandler"/> for the given <see cref="IAuthTokenProvider"/>.
		/// </summary>
		/// <param name="tokenProvider">The token provider that can be used to acquire access tokens.</param>
		public AuthDelegatingHandler(IAuthTokenProvider tokenProvider, IServiceProvider serviceProvider, IStorageService storageService, RetryDelegatingHandler handler) : base(handler)
		{
			// The retry handler sits after this one, so it receives the request with the header
			// already set.
			this.authTokenProvider = tokenProvider;
			this.serviceProvider = serviceProvider;
			this.storageService = storageService;
		}

		/// <inheritdoc />
		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			string token = null;
			// A token is only fetched when the storage holds one. Otherwise token stays null and
			// the header carries the scheme with no parameter.
			if (await storageService.ContainsKey(IStorageService.AccessTokenKey))
			{
				AuthenticationManager authenticationManager = serviceProvider.GetRequiredService<AuthenticationManager>();
				token = await authenticationManager.GetAccessToken();
			}

			// Assignment replaces any Authorization header the caller set on the request.
			request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
			return await base.SendAsync(request, cancellationToken);
		}
	}
}
