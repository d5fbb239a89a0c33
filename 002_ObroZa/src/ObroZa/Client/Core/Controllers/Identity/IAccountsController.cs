/*
 * Declares the password-recovery contract: starting a forgotten-password request and resetting the
 * password with a reset code.
 */
using ObroZa.Shared.Dtos.Identity;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Controllers.Identity
{
    public interface IAccountsController : IAppController
    {
        Task ForgotPassword2(ForgotPasswordDto forgotPasswordDto);

        Task ResetPasswordViaResetCode(ResetPasswordDto resetPasswordDto);
    }
}
