/*
 * Reads the user id and name from a principal's claims. Each lookup prefers the standard claim
 * type and falls back to an alternate one. It also reports whether the identity is authenticated.
 */
using System.Security.Claims;

namespace System.Security.Claims
{
    public static class ClaimsPrincipalExtensions
    {
        /// <summary>
        /// Gets user id from the principal.
        /// </summary>
        /// <param name="claimsPrincipal">The principal.</param>
        /// <returns></returns>
        public static string? GetUserId(this ClaimsPrincipal claimsPrincipal)
        {
            // The first matching claim wins if several exist. The result is null when neither
            // claim type is present.
            return (claimsPrincipal.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier) ?? claimsPrincipal.FindFirst("<user-id-claim-type>"))?.Value;
        }


        public static string? GetUserName(this ClaimsPrincipal claimsPrincipal)
        {
            return (claimsPrincipal.FindFirst(System.Security.Claims.ClaimTypes.Name) ?? claimsPrincipal.FindFirst("Username"))?.Value;
        }


        /// <summary>
        /// A null principal or identity gives false rather than throwing.
        /// </summary>
        public static bool IsAuthenticated(this ClaimsPrincipal claimsPrincipal) => claimsPrincipal?.Identity?.IsAuthenticated == true;
    }

}
