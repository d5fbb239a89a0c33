// Stand-in for the backend API (and the shop backend's sign-in): sign-in, user data, sign-up, password reset, account deletion, shop sign-in.
using System.Security.Cryptography;
using Microsoft.AspNetCore.Mvc;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.NopModels;
using ObroZa.Shared.Dtos.NopModels.RioAuth;
using ObroZa.Shared.Exceptions;
using Serenity.Services;

namespace ObroZa.ApiServer;

public static class AccountRoutes
{
    public static UserDto Dto(User u) => new()
    {
        UserId = u.UserId, Username = u.Username, DisplayName = u.DisplayName, Email = u.Email, MobilePhoneNumber = u.MobilePhoneNumber,
        TenantId = u.TenantId, EmailVerified = u.EmailVerified, MobilePhoneVerified = u.MobilePhoneVerified, Permission = u.Permission,
    };

    public static void Map(RouteGroupBuilder open, RouteGroupBuilder auth, Store s, Tokens tokens, ILogger log)
    {
        // Sign-in: a wrong name or password is 401 with "{}" (the client reads the body as SignInResponseDto either way).
        IResult SignIn(SignInRequestDto dto) => s.FindUser(dto.UserName) is { IsDeleted: false, Password: { } password } u && password == dto.Password
            ? Results.Json(new SignInResponseDto { AccessToken = tokens.Issue(u) })
            : Results.Json(new { }, statusCode: StatusCodes.Status401Unauthorized);
        open.MapPost("api/identity/account/generate-token-21", SignIn);

        RetrieveResponse<UserDto> UserData(HttpContext http) => new() { Entity = Dto(http.Me()) };
        auth.MapPost("api/identity/account/get-login-user-data-21", UserData);
        auth.MapPost("Api/Account/GetLoginUserData21", UserData);

        open.MapPost("api/identity/account/get-server-date-time", () =>
        {
            var now = DateTimeOffset.UtcNow;
            return new ServerDateTime { ServerTimeUtc = now.UtcDateTime, ServerTimeLocal = now.LocalDateTime, EpochTime = now.ToUnixTimeSeconds(), EpochTimeUtc = now.ToUnixTimeSeconds() };
        });

        // Sign-up makes an unconfirmed user without a password; the codes go to the log. A password is set through forgot/reset.
        open.MapPost("api/identity/account/sign-up", (SignUpRequestDto dto) =>
        {
            var errors = new List<RestErrorInfo.PropertyErrorInfo>();
            void Error(string name, string message) => errors.Add(new() { Name = name, Errors = [new() { Message = message }] });
            if (string.IsNullOrWhiteSpace(dto.DisplayName)) Error(nameof(dto.DisplayName), "The display name is required.");
            if (string.IsNullOrWhiteSpace(dto.Email) || !dto.Email.Contains('@')) Error(nameof(dto.Email), "A valid email is required.");
            else if (s.FindUser(dto.Email) is not null) Error(nameof(dto.Email), "This email is already registered.");
            if (errors.Count > 0) return Results.Json(new RestErrorInfo { PropertyErrors = errors }, statusCode: 400);
            var u = new User
            {
                UserId = s.Seed.Users.Max(x => x.UserId) + 1, Username = dto.Email!.Trim(), Email = dto.Email.Trim(), DisplayName = dto.DisplayName!.Trim(),
                MobilePhoneNumber = dto.MobileNumber, TenantId = s.Seed.Users.FirstOrDefault()?.TenantId ?? 101, Permission = "Student", Roles = ["Student"],
                EmailOtp = Api.Digits(6), MobileOtp = Api.Digits(6),
            };
            s.Seed.Users.Add(u);
            log.LogInformation("Sign-up of user {UserId} ({Email}): email code {EmailOtp}, mobile code {MobileOtp}", u.UserId, u.Email, u.EmailOtp, u.MobileOtp);
            return Results.Json(new ServiceResponse());
        });
        open.MapPost("api/identity/account/submit-otp-sign-up", (SubmitOtpSignUpRequestDto dto) =>
        {
            if (s.Seed.Users.FirstOrDefault(x => x.UserId.ToString() == dto.Id?.Trim() && !x.IsDeleted) is not { } u) return Api.Fail(404, "The user was not found.", "UserNotFound");
            if (u.EmailOtp is null || u.EmailOtp != dto.EmailOtp?.Trim()) return Api.Fail(400, "The email code is not valid.", "InvalidOtp");
            if (u.MobileOtp is not null && !string.IsNullOrEmpty(dto.MobileOtp))
            {
                if (u.MobileOtp != dto.MobileOtp.Trim()) return Api.Fail(400, "The mobile code is not valid.", "InvalidOtp");
                (u.MobilePhoneVerified, u.MobileOtp) = (true, null);
            }
            (u.EmailVerified, u.EmailOtp) = (true, null);
            return Results.Json(new ServiceResponse());
        });
        open.MapPost("api/identity/account/resend-confirmation-otp-by-email/{userId}", (string userId) =>
        {
            var u = s.Seed.Users.FirstOrDefault(x => x.UserId.ToString() == userId && !x.IsDeleted);
            if (u is null || u.EmailVerified) return new ResendConfirmationOtpResponseDto { Message = u is null ? "The user was not found." : "The email is already confirmed." };
            u.EmailOtp = Api.Digits(6);
            log.LogInformation("Confirmation code for user {UserId} ({Email}): {EmailOtp}", u.UserId, u.Email, u.EmailOtp);
            return new ResendConfirmationOtpResponseDto { IsSuccess = true, Message = $"A new code was sent to {u.Email}." };
        });

        // Forgot password: a 6-digit code for the email, valid 15 minutes, written to the log. An unknown email is 404.
        IResult Forgot(ForgotPasswordDto dto)
        {
            if (s.FindUser(dto.Email) is not { IsDeleted: false, Email: { } email }) return Api.Fail(404, "No account uses this email.", "NotFound");
            var code = RandomNumberGenerator.GetInt32(100000, 1000000);
            s.ResetCodes[email] = (code, DateTimeOffset.UtcNow.AddMinutes(15));
            log.LogInformation("Password reset code for {Email}: {ResetCode}", email, code);
            return Results.Json(new ServiceResponse());
        }
        open.MapPost("api/V1/Identity/Accounts/ForgotPassword2", Forgot);
        open.MapPost("Account/ForgotPassword2", Forgot);
        open.MapPost("Account/ForgotPassword", Forgot);

        IResult Reset(ResetPasswordDto dto)
        {
            var u = s.FindUser(dto.Email);
            if (u?.Email is null || !s.ResetCodes.TryGetValue(u.Email, out var entry) || entry.Code != dto.ResetCode || entry.Expires < DateTimeOffset.UtcNow)
                return Api.Fail(400, "The reset code is not valid or has expired.", "InvalidResetCode");
            if (string.IsNullOrEmpty(dto.NewPassword) || dto.NewPassword.Length < 6) return Api.Fail(400, "The new password must have at least 6 characters.", "InvalidPassword");
            s.ResetCodes.Remove(u.Email);
            (u.Password, u.Stamp) = (dto.NewPassword, Guid.NewGuid().ToString("N"));
            return Results.Json(new ServiceResponse());
        }
        open.MapPost("api/V1/Identity/Accounts/ResetPassword", Reset);

        // Account deletion: the user is marked deleted, so sign-in and every token of theirs are refused from now on.
        IResult Delete(HttpContext http)
        {
            http.Me().IsDeleted = true;
            log.LogInformation("User {UserId} deleted their account", http.Me().UserId);
            return Results.Json(new UserInactiveLogResponseDto { EntityId = s.NextId() });
        }
        auth.MapPost("api/UserInactive/Create", (SaveRequest<UserInactiveLogRequestDto> _, HttpContext http) => Delete(http));

        // Shop backend: a customer guid (or the user name / email) stands for a seeded user.
        User? Customer(string? key) => (Guid.TryParse(key, out var g) ? s.Seed.Users.FirstOrDefault(u => u.CustomerGuid == g) : s.FindUser(key)) is { IsDeleted: false } u ? u : null;
        open.MapPost("api/GetCustomerInfoByNopGuid", ([FromBody] string? key) => Customer(key) is { } u
            ? Results.Json(new NopCustomerInfo { Id = u.UserId, CustomerGuid = u.CustomerGuid?.ToString(), Username = u.Username, Email = u.Email })
            : Results.Content("null", "application/json"));
        open.MapPost("api/SetCustomerInfoWithOrderGuid", (NopSignUpRequest dto) => new NopSignUpResponse { EntityId = Customer(dto.NopGuid.ToString())?.UserId ?? 0 });
        open.MapPost("api/GenerateToken", (GenerateTokenRequest dto) => Customer(dto.NopGuid.ToString()) is { } u
            ? new TokenResponse { Success = true, Token = new GenerateTokenResponse { Token = tokens.Issue(u) } }
            : new TokenResponse { Success = false });
    }
}
