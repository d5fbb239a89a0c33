/*
 * Shows an OK message box through the application dispatcher; Invoke blocks until it closes, so
 * the returned task is already completed.
 */
using System.Windows;

namespace ObroZa.Client.Windows.PageModels;

public class CustomDialog
{
    public static Task ShowAsync(string message, string caption)
    {
        var tcs = new TaskCompletionSource<bool>();
        Application.Current.Dispatcher.Invoke(() =>
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK);
            tcs.SetResult(true);
        });
        return tcs.Task;
    }
}
