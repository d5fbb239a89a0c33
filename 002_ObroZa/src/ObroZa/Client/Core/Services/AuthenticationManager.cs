/*
 * Keeps the client's sign-in state. Tokens come from the account controller. The token and the
 * user's profile fields are written to the storage service and, outside prerendering and hybrid
 * hosting, copied into browser cookies. The signed-in user is then rebuilt from the JWT payload's
 * claims and listeners are notified. SignInObroZa2021 stores only the token, GetUserData then
 * fetches and stores the profile with a server timestamp, and StoreTokenAndUserData does both at
 * once. The storage keys and cookie names are shared state: the store methods and SignOut must
 * keep the same literal names for a sign-out to clear what a sign-in wrote.
 */
using Bit.BlazorUI;
using Bit.Butil;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Exceptions;
using ObroZa.Shared.Resources;
using ObroZa.Shared.Services;
using ObroZa.Shared.Services.Contracts;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text;
using System.Text.Json;

namespace ObroZa.Client.Core.Services;

public partial class AuthenticationManager : AuthenticationStateProvider
{
    private string _userName = string.Empty;
    private BitColor _avatarColor;

    [AutoInject] private Cookie _cookie = default!;

    /// <summary>
    /// Shared client instance; GetUserDataFromToken overwrites its default Authorization header, so
    /// every later request sent through this client carries that bearer token until something
    /// replaces it.
    /// </summary>
    [AutoInject] protected HttpClient HttpClient = default!;
    [AutoInject] private IStorageService _storageService = default!;

    [AutoInject] private IAuthTokenProvider _tokenProvider = default!;

    [AutoInject] private IStringLocalizer<AppStrings> _localizer = default!;
    [AutoInject] private JsonSerializerOptions _jsonSerializerOptions = default!;

    [AutoInject] private IAccountController _accountController = default!;
    public async Task<UserDto?> GetUserDataFromToken(string bearerToken)
    {
        // Setting the default header rather than a per-request header is what makes the token
        // stick to the shared client after this call returns.
        HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);

        using var response = await HttpClient.PostAsJsonAsync(Shared.Dtos.AppConstants.Account_GetUserData_Url, new Serenity.Services.ServiceRequest());

        // Deserializes with JsonSerializer defaults, not the injected _jsonSerializerOptions, so
        // property names must match UserDto's casing exactly. A body that fails to parse throws
        // here rather than returning null.
        var result = JsonSerializer.Deserialize<Serenity.Services.RetrieveResponse<UserDto>>(await response.Content.ReadAsStringAsync());

        return result?.Entity ?? null;
    }


    public async Task GetUserData()
    {
        // No token means no one is signed in, so the profile call is skipped and nothing is
        // written to storage.
        var bearerToken = await _tokenProvider.GetAccessTokenAsync();

        if (!string.IsNullOrEmpty(bearerToken))
        {
            // The controller call sends its own request; the stored token is only checked for
            // presence here, not passed along.
            var retrieveResponse = await _accountController.GetLoginUserData21(new Serenity.Services.ServiceRequest());

            if (retrieveResponse is not null)
            {
                await StoreUserData(retrieveResponse);
            }
        }
    }

    /// <summary>
    /// Called only from GetUserData. It writes each profile field under a fixed key, then records a
    /// timestamp, so a stored profile always comes with a last-token time.
    /// </summary>
    private async Task StoreUserData(Serenity.Services.RetrieveResponse<UserDto> retrieveResponse, bool? rememberMe = null)
    {
        if (rememberMe is null)
        {
            rememberMe = await _storageService.IsPersistent("authToken");
        }

        await _storageService.SetItem("UserId", Convert.ToString(retrieveResponse.Entity.UserId), rememberMe: true);

        await _storageService.SetItem("userLoginId", Convert.ToString(retrieveResponse.Entity.UserId), rememberMe: true);

        await _storageService.SetItem("userName", retrieveResponse.Entity.Username, rememberMe: true);

        await _storageService.SetItem("displayName", retrieveResponse.Entity.DisplayName, rememberMe: true);

        await _storageService.SetItem("email", retrieveResponse.Entity.Email, rememberMe: true);

        await _storageService.SetItem("mobilePhone", retrieveResponse.Entity.MobilePhoneNumber, rememberMe: true);

        await _storageService.SetItem("tenantId", Convert.ToString(retrieveResponse.Entity.TenantId), rememberMe: true);

        await _storageService.SetItem("mobilePhoneVerified", Convert.ToString(retrieveResponse.Entity.MobilePhoneVerified), rememberMe: true);

        await _storageService.SetItem("emailVerified", Convert.ToString(retrieveResponse.Entity.EmailVerified), rememberMe: true);

        await _storageService.SetItem("permission", retrieveResponse.Entity.Permission, rememberMe: true);

        // Read before the server call so it can serve as the fallback time if that call fails.
        var lastTokenTime = await _storageService.GetItem(LocalStorageConstant.LastTokenTime);

        DateTimeOffset time;

        try
        {
            // Server time is preferred over the local clock. Any exception from this call falls
            // through to the stored value, and if nothing is stored, to a fixed constant.
            var serverDateTime = await _accountController.GetServerDateTime(new object());

            time = new DateTimeOffset(serverDateTime.ServerTimeUtc, TimeSpan.Zero);
        }
        catch (Exception)
        {
            if (!string.IsNullOrEmpty(lastTokenTime))
            {
                // The stored string carries no offset, so Parse reads it as local time and
                // ToUniversalTime shifts it by the machine's UTC offset.
                time = DateTimeOffset.Parse(lastTokenTime).ToUniversalTime();
            }
            else
            {
                time = new DateTimeOffset(1947, 8, 15, 0, 0, 0, TimeSpan.Zero);
            }
        }

        // The format uses a 12-hour clock with an AM/PM designator. For example, 14:05:09 is
        // written as "2:05:09 PM" after the date part. The same string goes to both keys.
        await _storageService.SetItem(LocalStorageConstant.LastTokenTime, time.ToString("yyyy-MM-dd h:mm:ss tt"), rememberMe: true);

        await _storageService.SetItem("lastTokenTimeUtc", time.ToString("yyyy-MM-dd h:mm:ss tt"), rememberMe: true);

        // Cookies are written only when neither prerendering nor hybrid hosting is active; in
        // those modes only the storage service holds the data.
        if (!AppRenderMode.PrerenderEnabled && !AppRenderMode.IsBlazorHybrid)
        {
            // The cookies mirror the storage keys except userLoginId and mobilePhoneVerified,
            // which are written to storage only. Secure is set only in release builds, and
            // SameSite Strict keeps the cookies off cross-site requests.
            await _cookie.Set(new ButilCookie
            {
                Name = "userId",
                Value = Convert.ToString(retrieveResponse.Entity.UserId),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "userName",
                Value = retrieveResponse.Entity.Username,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "displayName",
                Value = retrieveResponse.Entity.DisplayName,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "email",
                Value = retrieveResponse.Entity.Email,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "mobilePhone",
                Value = retrieveResponse.Entity.MobilePhoneNumber,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "tenantId",
                Value = Convert.ToString(retrieveResponse.Entity.TenantId),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "emailVerified",
                Value = Convert.ToString(retrieveResponse.Entity.EmailVerified),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "permission",
                Value = Convert.ToString(retrieveResponse.Entity.Permission),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = LocalStorageConstant.LastTokenTime,
                Value = time.ToString("yyyy-MM-dd h:mm:ss tt"),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "lastTokenTimeUtc",
                Value = time.ToString("yyyy-MM-dd h:mm:ss tt"),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });
        }
    }


    /// <summary>
    /// Returns the access token without storing it or raising a state change. SignInObroZa2021 is
    /// the variant that persists the token and notifies listeners.
    /// </summary>
    public async Task<string> GenerateToken(SignInRequestDto dto)
    {
        // A null user name and a null password throw the same localized message, so the caller
        // cannot tell which one was missing. An empty string is not caught here and is passed on
        // to the controller.
        if (dto.UserName is null)
        {
            throw new UnauthorizedException(_localizer["Your Security Passphrase Or Password Is Incorrect"]);
        }

        if (dto.Password is null)
        {
            throw new UnauthorizedException(_localizer["Your Security Passphrase Or Password Is Incorrect"]);
        }

        var responseResult = await _accountController.GenerateToken21(dto);

        return responseResult.AccessToken;
    }

    /// <summary>
    /// Same validation and token request as GenerateToken, followed by storing the token and
    /// raising a state change.
    /// </summary>
    public async Task SignInObroZa2021(SignInRequestDto dto)
    {
        if (dto.UserName is null)
        {
            throw new UnauthorizedException(_localizer["Your Security Passphrase Or Password Is Incorrect"]);
        }

        if (dto.Password is null)
        {
            throw new UnauthorizedException(_localizer["Your Security Passphrase Or Password Is Incorrect"]);
        }

        var responseResult = await _accountController.GenerateToken21(dto);

        // Stores the token before the authentication state is rebuilt, so the state read through
        // the token provider comes after the write.
        await StoreSignInData(responseResult);

        var authState = await GetAuthenticationStateAsync();

        // The state is computed once and wrapped in a completed task, so subscribers get the
        // already-built principal rather than a pending lookup.
        NotifyAuthenticationStateChanged(Task.FromResult(authState));
    }

    /// <summary>
    /// Clears every storage key and cookie the store methods write, plus AuthLayoutModeIndex, then
    /// rebuilds and announces the authentication state.
    /// </summary>
    public async Task SignOut()
    {
        await _storageService.RemoveItem("authToken");
        await _storageService.RemoveItem("UserId");
        await _storageService.RemoveItem("userLoginId");
        await _storageService.RemoveItem("userName");
        await _storageService.RemoveItem("displayName");
        await _storageService.RemoveItem("email");
        await _storageService.RemoveItem("mobilePhone");
        await _storageService.RemoveItem("tenantId");
        await _storageService.RemoveItem("mobilePhoneVerified");
        await _storageService.RemoveItem("emailVerified");
        await _storageService.RemoveItem("permission");
        await _storageService.RemoveItem(LocalStorageConstant.LastTokenTime);
        await _storageService.RemoveItem("AuthLayoutModeIndex");

        // The cookie removals match the prerender and hybrid condition used when writing them, so
        // they run only in the mode where the cookies were created.
        if (!AppRenderMode.PrerenderEnabled && !AppRenderMode.IsBlazorHybrid)
        {
            await _cookie.Remove("authToken");
            await _cookie.Remove("userId");
            await _cookie.Remove("userLoginId");
            await _cookie.Remove("userName");
            await _cookie.Remove("displayName");
            await _cookie.Remove("email");
            await _cookie.Remove("mobilePhone");
            await _cookie.Remove("tenantId");
            await _cookie.Remove("mobilePhoneVerified");
            await _cookie.Remove("emailVerified");
            await _cookie.Remove("permission");
            await _cookie.Remove(LocalStorageConstant.LastTokenTime);
            await _cookie.Remove("AuthLayoutModeIndex");
        }

        var authState = await GetAuthenticationStateAsync();

        NotifyAuthenticationStateChanged(Task.FromResult(authState));
    }

    /// <summary>
    /// Only drops the cachedToken entry from cookie and storage and re-announces state; no new
    /// token is requested here.
    /// </summary>
    public async Task RefreshToken()
    {
        if (!AppRenderMode.PrerenderEnabled && !AppRenderMode.IsBlazorHybrid)
        {
            await _cookie.Remove("cachedToken");
        }

        await _storageService.RemoveItem("cachedToken");

        var authState = await GetAuthenticationStateAsync();

        NotifyAuthenticationStateChanged(Task.FromResult(authState));
    }

    /// <summary>
    /// The stored access token, or null when no user is signed in.
    /// </summary>
    public Task<string?> GetAccessToken() => _tokenProvider.GetAccessTokenAsync();

    /// <summary>
    /// Authentication state is derived each call from the token provider; nothing is cached on this
    /// instance.
    /// </summary>
    public override async Task<AuthenticationState> GetAuthenticationStateAsync()
    {
        var bearerToken = await _tokenProvider.GetAccessTokenAsync();

        // Both null and empty tokens produce the anonymous state, whose identity has no
        // authentication type and so reports IsAuthenticated as false.
        if (string.IsNullOrEmpty(bearerToken))
            return anonymous;

        // The non-empty "jwt" authentication type marks the identity as authenticated.
        // Identity.Name reads the claim whose type equals the ClaimTypes.NameIdentifier URI, and
        // IsInRole matches claims typed ClaimTypes.Role, so the payload keys must be those exact
        // strings for these to work.
        return new AuthenticationState(new ClaimsPrincipal(new ClaimsIdentity(DeconstructJWT(bearerToken), "jwt", ClaimTypes.NameIdentifier, ClaimTypes.Role)));
    }

    /// <summary>
    /// Writes only the access token, to storage and (outside prerendering and hybrid hosting) to
    /// the authToken cookie; the profile fields are left to GetUserData.
    /// </summary>
    private async Task StoreSignInData(SignInResponseDto signInResponseDto, bool? rememberMe = null)
    {
        if (rememberMe is null)
        {
            rememberMe = await _storageService.IsPersistent("authToken");
        }

        await _storageService.SetItem("authToken", signInResponseDto.AccessToken, rememberMe: true);

        if (!AppRenderMode.PrerenderEnabled && !AppRenderMode.IsBlazorHybrid)
        {
            await _cookie.Set(new ButilCookie()
            {
                Name = "authToken",
                Value = signInResponseDto.AccessToken,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });
        }
    }

    /// <summary>
    /// Used when the caller already holds both token and profile. It writes everything in one pass
    /// and notifies once at the end, so listeners never see a token without its profile fields.
    /// </summary>
    public async Task StoreTokenAndUserData(string token, UserDto userDto, bool? rememberMe = null)
    {
        if (rememberMe is null)
        {
            rememberMe = await _storageService.IsPersistent("authToken");
        }

        await _storageService.SetItem("authToken", token, rememberMe: true);

        if (!AppRenderMode.PrerenderEnabled && !AppRenderMode.IsBlazorHybrid)
        {
            await _cookie.Set(new ButilCookie
            {
                Name = "authToken",
                Value = token,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });
        }

        await _storageService.SetItem("UserId", Convert.ToString(userDto.UserId), rememberMe: true);

        await _storageService.SetItem("userLoginId", Convert.ToString(userDto.UserId), rememberMe: true);

        await _storageService.SetItem("userName", userDto.Username, rememberMe: true);

        await _storageService.SetItem("displayName", userDto.DisplayName, rememberMe: true);

        await _storageService.SetItem("email", userDto.Email, rememberMe: true);

        await _storageService.SetItem("mobilePhone", userDto.MobilePhoneNumber, rememberMe: true);

        await _storageService.SetItem("tenantId", Convert.ToString(userDto.TenantId), rememberMe: true);

        await _storageService.SetItem("mobilePhoneVerified", Convert.ToString(userDto.MobilePhoneVerified), rememberMe: true);

        await _storageService.SetItem("emailVerified", Convert.ToString(userDto.EmailVerified), rememberMe: true);

        await _storageService.SetItem("permission", userDto.Permission, rememberMe: true);

        // Uses the local clock in UTC, unlike StoreUserData, which asks the server first.
        var time = DateTimeOffset.UtcNow;

        await _storageService.SetItem(LocalStorageConstant.LastTokenTime, time.ToString("yyyy-MM-dd h:mm:ss tt"), rememberMe: true);

        await _storageService.SetItem("lastTokenTimeUtc", time.ToString("yyyy-MM-dd h:mm:ss tt"), rememberMe: true);

        if (!AppRenderMode.PrerenderEnabled && !AppRenderMode.IsBlazorHybrid)
        {
            await _cookie.Set(new ButilCookie
            {
                Name = "userId",
                Value = Convert.ToString(userDto.UserId),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "userName",
                Value = userDto.Username,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "displayName",
                Value = userDto.DisplayName,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "email",
                Value = userDto.Email,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "mobilePhone",
                Value = userDto.MobilePhoneNumber,
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "tenantId",
                Value = Convert.ToString(userDto.TenantId),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "emailVerified",
                Value = Convert.ToString(userDto.EmailVerified),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "permission",
                Value = Convert.ToString(userDto.Permission),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = LocalStorageConstant.LastTokenTime,
                Value = time.ToString("yyyy-MM-dd h:mm:ss tt"),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });

            await _cookie.Set(new ButilCookie
            {
                Name = "lastTokenTimeUtc",
                Value = time.ToString("yyyy-MM-dd h:mm:ss tt"),
                SameSite = SameSite.Strict,
                Secure = BuildConfiguration.IsRelease()
            });
        }

        // Runs after every storage and cookie write, so the state built here follows the newly
        // stored token.
        var authState = await GetAuthenticationStateAsync();

        NotifyAuthenticationStateChanged(Task.FromResult(authState));
    }


    /// <summary>
    /// An expression-bodied property, so each access builds a fresh principal instead of sharing
    /// one instance.
    /// </summary>
    static AuthenticationState anonymous => new(new ClaimsPrincipal(new ClaimsIdentity()));

    /// <summary>
    /// Each top-level payload key becomes exactly one claim. Values are turned into text, so an
    /// array such as roles ["a","b"] becomes a single claim whose value is the raw JSON text, not
    /// two role claims.
    /// </summary>
    private IEnumerable<Claim> DeconstructJWT(string jwt)
    {
        var keyValuePairs = DeconstructJWTPayload(jwt);

        // ToArray materializes the claims once, so the identity does not re-enumerate the
        // deserialized dictionary.
        return keyValuePairs.Select(keyValue => new Claim(keyValue.Key, keyValue.Value.ToString() ?? string.Empty)).ToArray();
    }


    private Dictionary<string, object> DeconstructJWTPayload(string jwt)
    {
        // Takes the middle dot-separated segment. A string with no dot throws
        // IndexOutOfRangeException, and any other segment is ignored.
        var payload = jwt.Split('.')[1];
        var base64 = ToPaddedBase64(payload);

        // Deserializing to Dictionary<string, object> yields JsonElement values, whose ToString
        // gives the plain text for strings and the raw JSON for numbers, arrays and objects; for
        // example, "exp": 42 becomes "42".
        return JsonSerializer.Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(Convert.FromBase64String(base64)), _jsonSerializerOptions.GetTypeInfo<Dictionary<string, object>>());
    }

    /// <summary>
    /// Turns a base64url segment into padded standard base64 for Convert.FromBase64String. For
    /// example, "eyJhIjoxfQ" has length 10, remainder 2, so "==" is appended and it decodes to
    /// {"a":1}.
    /// </summary>
    private static string ToPaddedBase64(string payload)
    {
        payload = payload.Replace('-', '+').Replace('_', '/');

        // A remainder of 0 needs no padding. A remainder of 1 is left as is, and FromBase64String
        // then throws FormatException.
        switch (payload.Length % 4)
        {
            case 2: payload += "=="; break;
            case 3: payload += "="; break;
        }

        return payload;
    }
}
