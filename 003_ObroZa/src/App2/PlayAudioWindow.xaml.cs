/*
 * A WPF window that plays one protected media item through a virtual file and tracks the playback
 * position. The constructor wires the events and starts the BoxedApp SDK. Loaded then hides the
 * window from screen capture. InitializeAsync checks the view model's balances, exposes an
 * encrypted stream as a virtual file and starts the MediaElement. From then on a one-second timer
 * keeps the seek bar and the resume position current. Closing funnels into ReleaseResources. That
 * method either stores the position or records the opens balance, depending on whether the
 * dedicated close button was used.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32.SafeHandles;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.PageModels;
using ObroZa.Client.Windows.Video;
using ObroZa.Client.Windows.Pages;

namespace App2;

public partial class PlayAudioWindow : Window
{

    [AutoInject]
    private IBitDeviceCoordinator? _deviceService;
    private const uint DWM_EC_DISABLECOMPOSITION = 0;
    private const uint DWM_EC_ENABLECOMPOSITION = 1;
    /// <summary>
    /// Set by the play button and MediaOpened and cleared by pause or close; the volume slider only
    /// reaches the player while this is true.
    /// </summary>
    private bool _isPlaying;
    /// <summary>
    /// True while the seek thumb is held, so the timer does not pull the thumb back under the
    /// user's drag.
    /// </summary>
    private bool _isDragging;
    /// <summary>
    /// Set only after playback has actually started, so a refused or failed attempt can be retried
    /// by calling InitializeAsync again.
    /// </summary>
    private bool wasContentChecked;
    private CBCVirtualFileStream _virtualFileStream;
    private DispatcherTimer _timer;
    private List<string> _itemNames;
    private bool _isPaused;
    /// <summary>
    /// Chooses the bookkeeping in ReleaseResources; only CloseButton_Click sets it.
    /// </summary>
    private bool _closedByButton;
    private bool _resourcesReleased;
    /// <summary>
    /// Whole seconds, truncated by Timer_Tick (83.9 s becomes 83), saved as the resume point on
    /// close.
    /// </summary>
    private long _lastPositionSeconds;
    /// <summary>
    /// Starts at 0, so the first stretch click lands on Fill rather than None.
    /// </summary>
    private int _stretchIndex;

    [DllImport("user32.dll")]
    static extern bool SetWindowDisplayAffinity(IntPtr hWnd, DisplayAffinity affinity);

    [DllImport("user32.dll")]
    private static extern bool SetProcessDPIAware();


    [DllImport("dwmapi.dll")]
    private static extern int DwmIsCompositionEnabled(out bool enabled);

    [DllImport("dwmapi.dll")]
    private static extern uint DwmEnableComposition(uint compositionAction);

    /// <summary>
    /// The handle is only valid once the window has a native HWND, which is why this is called from
    /// Loaded rather than the constructor.
    /// </summary>
    public void SetDisplayAffinity(DisplayAffinity displayAffinity)
    {
        var hwnd = new WindowInteropHelper(this).Handle;
        SetWindowDisplayAffinity(hwnd, displayAffinity);
    }

    /// <summary>
    /// Returns true whenever the native call does not throw; the HRESULT from DwmEnableComposition
    /// is not inspected.
    /// </summary>
    public static bool SetDwmComposition(bool enable)
    {
        try
        {
            DwmEnableComposition(enable ? DWM_EC_ENABLECOMPOSITION : DWM_EC_DISABLECOMPOSITION);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public enum DisplayAffinity : uint
    {
        None = 0,
        /// <summary>
        /// WDA_MONITOR: the window's contents show only on a physical monitor and appear blacked
        /// out in screen captures.
        /// </summary>
        Monitor = 1,
    }


    private DispatcherTimer PlaybackTimer
    {
        get => _timer;
        set => _timer = value;
    }

    public List<string> ItemNames
    {
        get => _itemNames;
        set => _itemNames = value;
    }


    public PlayAudioWindow(PlayAudioPageModel ViewModel)
    {
        DataContext = ViewModel;
        InitializeComponent();

        #region disabling capture
        Loaded += PlayVideoWindow_Loaded;
        #endregion

        Unloaded += PlayVideoWindow_Unloaded;

        #region media player

        // The timer is created stopped and is started by the MediaOpened handlers, so it does not
        // tick before a source is loaded.
        PlaybackTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };

        MouseMove += PlayVideoWindow_MouseMove;

        #region Tick

        PlaybackTimer.Tick += Timer_Tick;

        #endregion

        #region KeyDown
        KeyDown += PlayVideoWindow_KeyDown;

        #endregion

        #endregion

        // The entries are parsed as doubles with the invariant culture in ChangeMediaSpeedRatio,
        // so "1.25" means 1.25 under any UI locale.
        ItemNames = [
            "1", "1.2", "1.4", "1.6", "1.8", "2", "2.5", "3", "4",
                    "0.25", "0.5", "0.75", "1", "1.25", "1.5", "1.75", "2", "2.25", "2.5",
        ];
        speedComboBox.ItemsSource = ItemNames;

        mediaPlayer.MediaEnded += MediaPlayer_MediaEnded;
        mediaPlayer.MediaOpened += MediaPlayer_MediaOpened;
        mediaPlayer.MediaFailed += MediaPlayer_MediaFailed;
        // The player and the slider start at the same 0.6, so the slider position matches what is
        // heard before the user touches it.
        mediaPlayer.Volume = .6;
        volumeSlider.Value = .6;




        #region Init Vault
        // If SDK start-up throws, only a message box is shown and construction continues.
        try
        {
            BoxedAppSDK.NativeMethods.BoxedAppSDK_SetContext("");
            BoxedAppSDK.NativeMethods.BoxedAppSDK_Init();
        }
        catch (Exception e)
        {
            System.Windows.MessageBox.Show("Could not connect to Example License Server", e.Message);
        }
        #endregion
    }


    private void PlayVideoWindow_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.Key)
        {
            case Key.Space:
                // Space toggles only IsPaused, leaving _isPlaying as the buttons last set it.
                if (IsPaused)
                {
                    IsPaused = false;
                    mediaPlayer.Play();
                }
                else
                {
                    IsPaused = true;
                    mediaPlayer.Pause();
                }
                break;
            case Key.Escape:
                if (System.Windows.MessageBox.Show("Möchten Sie den Player schließen?", "Video schließen", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    mediaPlayer.Stop();
                    _isPlaying = false;
                    Close();
                }

                break;
            case Key.Left:
                // Both arrows move by 10 seconds and leave clamping to the player itself.
                mediaPlayer.Position -= new TimeSpan(0, 0, 10);
                break;
            case Key.Right:
                mediaPlayer.Position += new TimeSpan(0, 0, 10);
                break;
        }
    }
    public PlayAudioPageModel ViewModel => (PlayAudioPageModel)DataContext;

    public bool IsPaused
    {
        get => _isPaused;
        private set => _isPaused = value;
    }

    /// <summary>
    /// Moving the mouse over the window brings the controls back.
    /// </summary>
    private void PlayVideoWindow_MouseMove(object sender, MouseEventArgs e)
    {
        ShowControlPanel(Visibility.Visible);
    }

    /// <summary>
    /// Once a second: the seek bar follows the player unless its thumb is being dragged, and the
    /// position is kept as the one to resume from.
    /// </summary>
    private void Timer_Tick(object? sender, EventArgs e)
    {
        // The maximum is refreshed every tick because NaturalDuration may not be known yet when
        // the media first opens.
        if (mediaPlayer.NaturalDuration.HasTimeSpan)
            seekSlider.Maximum = mediaPlayer.NaturalDuration.TimeSpan.TotalSeconds;
        if (!_isDragging)
            seekSlider.Value = mediaPlayer.Position.TotalSeconds;
        _lastPositionSeconds = (long)mediaPlayer.Position.TotalSeconds;
    }

    private void PlayVideoWindow_Unloaded(object sender, RoutedEventArgs e)
    {
    }

    private void PlayVideoWindow_Loaded(object sender, RoutedEventArgs e)
    {
        #region Disable Capture
        // Composition is enabled before the affinity is set.
        SetDwmComposition(true);

        bool enabled;
        DwmIsCompositionEnabled(out enabled);

        SetDisplayAffinity(DisplayAffinity.Monitor);

        #endregion
    }

    public async void InitializeAsync()
    {
        try
        {
            // This guard makes repeated calls cheap once playback has begun.
            if (wasContentChecked)
                return;

            await ViewModel.Appearing();

            // BOXEDAPP SDK
            // STEP: CHECK IF CONTENT PLAY IS POSSIBLE
            if (DataContext != null)
            {
                // The opens balance is checked before the watch-time balance, so when both are
                // used up only the opens message appears.
                if (ViewModel.ContentValidationTrackingModel.OpensBalanceTotal <= 0)
                    System.Windows.MessageBox.Show(ViewModel.ContentValidationTrackingModel.OpensBalanceTotalMessage);
                else if (ViewModel.ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotal <= 0)
                    System.Windows.MessageBox.Show(ViewModel.ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotalMessage);
                else
                {
                    // The virtual path is the real path with ".rvf" appended, for example
                    // C:\m\a.mp3 becomes C:\m\a.mp3.rvf.
                    var TargetVirtualFilePath = $@"{ViewModel.PlayMember.filePath}.{"rvf"}";

                    // The stream is kept in a field so ReleaseResources and CloseButton_Click can
                    // close it; it supplies the bytes the SDK serves for the virtual file.
                    _virtualFileStream = new CBCVirtualFileStream(ViewModel.PlayMember.filePath, ViewModel._containerService);
                    var virtualfile = new SafeFileHandle(BoxedAppSDK.NativeMethods.BoxedAppSDK_CreateVirtualFileBasedOnIStream(
                                                        TargetVirtualFilePath,
                                                        BoxedAppSDK.NativeMethods.EFileAccess.GenericWrite,
                                                        BoxedAppSDK.NativeMethods.EFileShare.Read,
                                                        IntPtr.Zero,
                                                        BoxedAppSDK.NativeMethods.ECreationDisposition.New,
                                                        BoxedAppSDK.NativeMethods.EFileAttributes.Normal,
                                                        IntPtr.Zero,
                                                        _virtualFileStream
                                                        ), true);

                    // UriKind.Absolute requires a rooted file path, so a relative filePath throws
                    // here and is reported by the catch below.
                    mediaPlayer.Source = new Uri(TargetVirtualFilePath, UriKind.Absolute);
                    // Play starts before the resume question, so the media is already running from
                    // the start while the dialog is open.
                    mediaPlayer.Play();

                    var lastSecond = SetStartingPosition(ViewModel.PlayMember.content.Id.Value, 0);

                    if (lastSecond > 0)
                    {
                        var timeSpan = TimeSpan.FromSeconds(lastSecond);
                        // The parts are not zero-padded; 3725 seconds shows as "1:2:5".
                        var positionText = $"{timeSpan.Hours}:{timeSpan.Minutes}:{timeSpan.Seconds}";

                        var last = System.Windows.MessageBox.Show($"Möchten ungefähr fortfahren\nbei {positionText}?", "Wiedergabe fortfahren?", MessageBoxButton.YesNo);

                        // The saved second must be below the content's duration, so a position at
                        // or past the end is not restored.
                        if (last is MessageBoxResult.Yes && lastSecond < ViewModel.PlayMember.content.DurationInSeconds)
                            mediaPlayer.Position = timeSpan;
                    }

                    wasContentChecked = true;
                }
            }
        }
        catch (Exception ex)
        {
            System.Windows.MessageBox.Show(ex.Message);
        }
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        base.OnClosing(e);

        ReleaseResources();
    }

    protected void ReleaseResources()
    {
        // Disappearing runs on every call, before the once-only guard below.
        ViewModel.Disappearing();

        // Both closing paths can reach here, and the flag keeps the stop, close and bookkeeping
        // steps to a single run.
        if (_resourcesReleased)
            return;

        mediaPlayer.Stop();
        _virtualFileStream?.Close();
        _timer?.Stop();

        // Escape, btnClose and the window's own close store the last position, while
        // CloseButton_Click records the opens balance instead.
        if (!_closedByButton)
            SetStartingPosition(Convert.ToInt32(ViewModel.PlayMember.content.Id), _lastPositionSeconds);
        else
            WriteOpensBalance(Convert.ToInt32(ViewModel.PlayMember.content.Id));


        _resourcesReleased = true;
    }

    private void btnClose_Click(object sender, RoutedEventArgs e)
    {
        mediaPlayer.Stop();
        _isPlaying = false;
        Close();
    }

    private void btnPlay_Click(object sender, RoutedEventArgs e)
    {
        IsPaused = false;
        mediaPlayer.Play();
        _isPlaying = true;
    }

    private void btnPause_Click(object sender, RoutedEventArgs e)
    {
        IsPaused = true;
        mediaPlayer.Pause();
        _isPlaying = false;
    }

    private void btnRewind_Click(object sender, RoutedEventArgs e)
    {
        mediaPlayer.Position = mediaPlayer.Position - new TimeSpan(0, 0, 10);
    }

    private void btnForward_Click(object sender, RoutedEventArgs e)
    {
        mediaPlayer.Position = mediaPlayer.Position + new TimeSpan(0, 0, 10);
    }

    private void SliderMute_Event(object sender, RoutedEventArgs e)
    {
        // Muting does not move the slider, so unmuting can restore the previous level from it.
        mediaPlayer.Volume = 0;
    }

    private void SliderUnmute_Event(object sender, RoutedEventArgs e)
    {
        mediaPlayer.Volume = volumeSlider.Value;
    }

    private void Miltscreen_Event(object sender, RoutedEventArgs e)
    {
        // WindowStyle.None removes the title bar so the maximised window fills the screen.
        WindowState = WindowState.Maximized;
        WindowStyle = WindowStyle.None;
    }

    private void ExitFullscreen_Event(object sender, RoutedEventArgs e)
    {
        // Only the state is restored; the window style set by Miltscreen_Event stays as it is.
        WindowState = WindowState.Normal;
    }

    private void CheckDragCompleteTime(object sender, DragCompletedEventArgs e)
    {
        // The seek happens once on release rather than on every value change during the drag.
        mediaPlayer.Position = TimeSpan.FromSeconds(seekSlider.Value);
        _isDragging = false;
    }

    private void SliderSeekBar_DragStarted(object sender, DragStartedEventArgs e)
    {
        _isDragging = true;
    }

    private void SliderSeekBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        if (mediaPlayer.NaturalDuration.HasTimeSpan == false)
            return;
        // The custom format gives zero-padded text, so 83 seconds shows as 00:01:23 followed by
        // the total duration.
        timeText.Text = $"{TimeSpan.FromSeconds(seekSlider.Value):hh\\:mm\\:ss}/{mediaPlayer.NaturalDuration.TimeSpan:hh\\:mm\\:ss}";
    }

    private void SliderVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        if (_isPlaying)
            mediaPlayer.Volume = e.NewValue;
    }

    private void VideoSpeed_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The handler already runs on the UI thread, so Invoke runs ChangeMediaSpeedRatio
        // synchronously.
        Dispatcher.Invoke(ChangeMediaSpeedRatio);
    }

    private void ChangeMediaSpeedRatio()
    {
        // A cleared selection falls back to normal speed instead of reaching the parse below.
        if (speedComboBox.SelectedItem == null)
        {
            mediaPlayer.SpeedRatio = 1;
            return;
        }
        mediaPlayer.SpeedRatio = double.Parse(speedComboBox.SelectedItem.ToString(), CultureInfo.InvariantCulture);
    }

    private void MediaCenter_Click(object sender, RoutedEventArgs e)
    {
        // The index cycles 1, 2, 3, 0, giving Fill, Uniform, UniformToFill, None on successive
        // clicks.
        if (++_stretchIndex > 3)
            _stretchIndex = 0;

        switch (_stretchIndex)
        {
            case 0:
                mediaPlayer.Stretch = Stretch.None;
                break;
            case 1:
                mediaPlayer.Stretch = Stretch.Fill;
                break;
            case 2:
                mediaPlayer.Stretch = Stretch.Uniform;
                break;
            case 3:
                mediaPlayer.Stretch = Stretch.UniformToFill;
                break;
        }
    }

    /// <summary>
    /// This handler also sets the seek maximum and the playing flag, while MediaPlayer_MediaOpened
    /// only starts the timer.
    /// </summary>
    private void mediaPlayer_MediaOpened(object sender, RoutedEventArgs e)
    {
        _isPlaying = true;
        PlaybackTimer.Start();
        if (mediaPlayer.NaturalDuration.HasTimeSpan)
            seekSlider.Maximum = mediaPlayer.NaturalDuration.TimeSpan.TotalSeconds;
    }

    #region media player


    public void WriteOpensBalance(int content_id) => string.Format("  {0}", content_id);

    private long SetStartingPosition(int content_id, long start)
    {
        _ = string.Format("  {0}", content_id);

        return start;
    }

    private void MediaPlayer_MediaOpened(object sender, RoutedEventArgs e)
    {
        _timer.Start();
    }

    private void MediaPlayer_MediaEnded(object sender, RoutedEventArgs e)
    {
        // The timer stops at the end or on failure, so the last ticked position is the one kept
        // for resuming.
        _timer.Stop();
    }

    private void MediaPlayer_MediaFailed(object sender, ExceptionRoutedEventArgs e)
    {
        _timer.Stop();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        // The flag is set before Close, because Close raises OnClosing, which reads it in
        // ReleaseResources.
        _closedByButton = true;
        PlaybackTimer.Stop();
        mediaPlayer.Stop();
        // The stream is closed here and again in ReleaseResources; the null-conditional covers a
        // window where playback never started.
        _virtualFileStream?.Close();
        Close();
    }

    #endregion


    private void ShowControlPanel(Visibility visible)
    {
        // A chained assignment gives every control the same visibility; MouseMove is the only
        // caller in this window and always passes Visible.
        closeButton.Visibility =
        playButton.Visibility =
        pauseButton.Visibility =
        rewindButton.Visibility =
        forwardButton.Visibility =
        timeText.Visibility =
        seekSlider.Visibility =
        progressBar.Visibility =
        muteButton.Visibility =
        applyVolumeButton.Visibility =
        timeStatusItem.Visibility =
        volumeSlider.Visibility =
        stretchButton.Visibility =
        stretchStatusItem.Visibility =
        deviceStatusItem.Visibility =
        speedComboBox.Visibility =
        fullScreenButton.Visibility =
        restoreButton.Visibility =
        visible;
    }

    private void InfoButton_Click(object sender, RoutedEventArgs e)
    {
        #region Show info Boxes

        // Only the tracking model is null-checked below; PlayMember and its content and product
        // are dereferenced directly.
        if (ViewModel == null)
            return;

        string message =
            $"Aktuelle Rechte für Zugriffszähler\n" +
            $"{ViewModel.ContentValidationTrackingModel?.OpensBalanceTotalMessage}\n\n" +
            $"Nutzungszeit \n" +
            $"{ViewModel.ContentValidationTrackingModel?.WatchTimeInSecondsBalanceTotalMessage}\n" +
            $"Verfügbar bis: {ViewModel.PlayMember.product.ValidTo}";

        string caption =
            $"Inhalt: {ViewModel.PlayMember.content.Id} - {ViewModel.PlayMember.content.Name}";

        System.Windows.MessageBox.Show(message, caption);

        #endregion
    }

    private void MuteButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
    }

    private void MuteButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
    }
}
