/*
 * Keeps the app to a single running instance, saves the Properties collection between runs, and
 * routes unhandled UI exceptions to a handler service. A named mutex decides which launch is
 * first. Later launches set a named event, and a background thread in the first instance waits on
 * it and restores the main window. Properties are read from isolated storage as JSON at startup
 * and written back at exit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.Json;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using App2;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using Velopack.NuGet;

namespace ObroZa.Client.Windows;

public partial class App : Application
{
    const string _guid = "0dfcb215-1978-42d3-a1ba-44ecbd137e7b";
    const string _stamp = "92756b9e-ef47-4c29-a337-dc2401915645";
    const string _storageFile = "windows.storage.json";
    EventWaitHandle MessageBroadcaster;
    /// <summary>
    /// Kept in a field so the owned mutex lives as long as the app.
    /// </summary>
    Mutex _mutex;
    Assembly _current = Assembly.GetExecutingAssembly();

    public App()
    {
        StartupUri = new Uri(ResourceStrings.GetString(11615), UriKind.Relative);
    }

    /// <summary>
    /// One instance at a time: a second launch signals the first, which restores its window, and
    /// exits. The first loads the Properties that Application_Exit saved.
    /// </summary>
    private void Application_Startup(object sender, StartupEventArgs e)
    {
        _mutex = new Mutex(true, _guid, out var createdNew);
        if (createdNew is false)
        {
            // If the first instance has not yet created the event, nothing is signalled, but this
            // launch still exits.
            if (EventWaitHandle.TryOpenExisting(_stamp, out var firstInstance))
                firstInstance.Set();
            Shutdown();
            return;
        }

        // AutoReset means each Set wakes the waiting thread exactly once.
        MessageBroadcaster = new EventWaitHandle(false, EventResetMode.AutoReset, _stamp);
        // A background thread does not keep the process alive at shutdown.
        new Thread(_waitForBroadCast) { IsBackground = true }.Start();

        IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForDomain();
        if (storage.FileExists(ResourceStrings.GetString(12001)) is false) return;
        using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(ResourceStrings.GetString(12001), FileMode.Open, storage))
        using (StreamReader reader = new StreamReader(stream))
        {
            // Strings are stored as-is; other JSON kinds come back as their raw text, so 5 is
            // restored as "5".
            foreach (var (key, value) in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(reader.ReadToEnd()) ?? [])
                Properties[key] = value.ValueKind == JsonValueKind.String ? value.GetString() : value.ToString();
        }
    }

    private void Application_Exit(object sender, ExitEventArgs e)
    {
        IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForDomain();
        // FileMode.Create truncates, so the file holds only the current Properties.
        using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(ResourceStrings.GetString(12001), FileMode.Create, storage))
        using (StreamWriter writer = new StreamWriter(stream))
        {
            writer.Write(JsonSerializer.Serialize<IDictionary>(Properties));
        }
    }

    private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
    {
        try
        {
            ((MainWindow2)MainWindow).WebView.Services.GetRequiredService<IExceptionHandler>().Handle(e.Exception, null);
        }
        catch
        {
        }
        // Marking the exception handled keeps the app running, even when the handler call above
        // fails.
        e.Handled = true;
    }

    private void _waitForBroadCast()
    {
        while (MessageBroadcaster.WaitOne())
            Application.Current.Dispatcher.BeginInvoke(new Action(() => ((MainWindow2)Application.Current.MainWindow).RestoreAndActivate()));
    }
}
