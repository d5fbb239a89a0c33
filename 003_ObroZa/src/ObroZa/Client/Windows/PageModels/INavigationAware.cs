namespace ObroZa.Client.Windows.PageModels;

/// <summary>
/// A page model that can take its window back to the previous page instead of letting it close.
/// </summary>
public interface INavigationAware
{
    void NavigateBack();
}
