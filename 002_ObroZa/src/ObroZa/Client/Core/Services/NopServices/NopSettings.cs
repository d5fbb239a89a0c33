/*
 * Holds fixed settings for the shop backend. These are the store key and site address, relative
 * API paths for phone sign-in, token, sign-up and registration, two tenant ids, public page links,
 * display texts and social links. Only two values can change at run time: the backend address and
 * a shared registration request.
 */
using ObroZa.Shared.Dtos.NopModels.Register;
using ObroZa.Shared.Dtos.NopModels;

namespace ObroZa.Client.Core.Services.NopServices
{
    /// <summary>
    /// All values but ShopBackendUrl are C# constants. Other assemblies compile them in, so a changed value needs
    /// every referencing project rebuilt.
    /// </summary>
    public class NopSettings
    {
        public const string DbKey = "DB_KEY_PLACEHOLDER";
        public const string NopStoreKey = "Sample Academy";
        public const string NopStoreUrl = "https://www.sampleacademy.example";
        /// <summary>
        /// The shop backend's API address; the host sets it from its configuration.
        /// </summary>
        public static string ShopBackendUrl { get; set; } = "https://api.shop-backend.example";
        /// <summary>
        /// Each API path starts with a slash, so joining it to a base address that ends in a slash
        /// would give a double slash.
        /// </summary>
        public const string NopFirstStep = "/FFPhoneAuthenticationCustomer/NopApi_PhoneNumberConfirmationNextStep";
        public const string NopApi_SendOTP = "/FFPhoneAuthenticationCustomer/NopApi_SendOTP";
        public const string NopApi_SignIn = "/FFPhoneAuthenticationCustomer/NopApi_SignIn";
        public const string NopApi_GenerateToken = "/rio/token";
        public const string NopApi_SignUp = "/rio/signup";
        public const string NopApi_GetCustomerInfo = "/FFPhoneAuthenticationCustomer/NopApi_GetCustomerByGuid";
        public const string NopApi_Register = "/FFPhoneAuthenticationCustomer/NopApi_RegisterV2";
        public const string NopApi_PhoneNumberVerificationAfterRegistration = "/FFPhoneAuthenticationCustomer/NopApi_PhoneNumberVerificationAfterRegistration";
        public const string NopApi_SubmitSMSCodeVerification = "/FFPhoneAuthenticationCustomer/NopApi_SubmitSMSCodeVerificationV2";
        public const int NopStoreTenantId1 = 101;
        public const int NopStoreTenantId2 = 46;
        public const string NopHelpCenter = "https://www.sampleacademy.example/contact-us";
        public const string NopPrivacyStatement = "https://www.sampleacademy.example/privacy-notice";
        public const string NopTermsOfUse = "https://www.sampleacademy.example/conditions-of-use";
        public const string NopChat = "https://www.sampleacademy.example/contact-us";
        public const string NopCCNo = "+910000000000";
        public const string NopAboutUs = "https://www.sampleacademy.example/about-us-sample-academy";
        /// <summary>
        /// The year is part of this text, so it changes only when the constant is edited and the
        /// projects that reference it are rebuilt.
        /// </summary>
        public const string AllRightsReserved = "© 2025 Sample Academy for-ca. All Rights Reserved";
        public const string NopAppInfo = "Sample Academy is a renowned CA faculty specializing in Audit, known for her practical insights and engaging teaching methodology.";
        public const string NopUser = @"Your data in Sample Academy";
        public const string NopSignIn = "Sign in to Sample Academy";
        /// <summary>
        /// Full web addresses rather than API paths. The register link carries a percent-encoded
        /// return address pointing at the site root.
        /// </summary>
        public const string NopRegister = "https://www.sampleacademy.example/register?returnurl=%2F";
        public const string NopForgotPwd = "https://www.sampleacademy.example/passwordrecovery/type";

        #region Social media handle
        /// <summary>
        /// Social links are complete addresses and need no base address, unlike the API paths
        /// above.
        /// </summary>
        public const string YoutubeHandle = "https://www.youtube.com/channel/SAMPLE_CHANNEL_ID?view_as=subscriber";
        public const string FacebookHandle = "https://www.facebook.com/SampleAcademy/";
        public const string TwitterHandle = "https://twitter.com/SampleAcademy";
        #endregion


        /// <summary>
        /// Static and settable, so a single registration request is shared across the process. It
        /// is null until first set, and a set value stays until something replaces it.
        /// </summary>
        public static NopApi_RegisterRequest RegisterRequest { get; set; }
    }
}
