namespace ObroZa.Client.Core.Components;

/// <summary>
/// Routes of the Core's pages that the code navigates to.
/// </summary>
public static class Routes
{
    public const string SignIn = "/sign-in";
    public const string Home = "/home";
    public const string Login = SignIn;
    public const string MainPageTabs = "tabs";
    public const string ResetPasswordTokenInformation = "/reset-password?email=";

    public static class Identity
    {
        public const string SignIn = Routes.SignIn;
        public const string SignUp = "/sign-up";
    }
}
