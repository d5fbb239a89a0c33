/*
 * Plays a video in a WPF MediaElement window, keeps it out of screen captures and charges watch
 * time against the view model's balances. The constructor wires keyboard, timer and media events
 * and initializes BoxedApp; once loaded, the window turns DWM composition on and sets its display
 * affinity to Monitor. LoadVideoAsync checks the remaining opens and watch-time balances, then
 * either exposes an .mp4 through a BoxedApp virtual file backed by CBCVirtualFileStream or plays a
 * URL from the view model, offering to resume at the saved position. A one-second timer records
 * the position and charges watch time while _isMediaPlaying is true. Every close runs
 * CleanupPlayback, which saves the resume point, clears the global open flag and stops the player
 * and both timers.
 */
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.PageModels;
using ObroZa.Shared.Dtos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Window = System.Windows.Window;

namespace App2
{
    public partial class PlayVideoWindow : Window
    {
        private const uint WDA_NONE = 0;
        private const uint WDA_MONITOR = 1;
        /// <summary>
        /// Backs the BoxedApp virtual file for .mp4 sources and stays null for other sources; it is
        /// closed when media ends and again in CleanupPlayback.
        /// </summary>
        private ObroZa.Client.Windows.Video.CBCVirtualFileStream? _fileStream;
        private readonly ObroZa.Client.Core.Services.Contracts.IBitDeviceCoordinator _bitDeviceCoordinator;

        /// <summary>
        /// Ticks once a second into Timer_Tick; the media handlers start it on open and stop it on
        /// end or failure, and CleanupPlayback stops it on close.
        /// </summary>
        private DispatcherTimer ProgressTimer { get; set; }

        /// <summary>
        /// ApplySpeed trims a trailing x before parsing, so "1.5" and "1.5x" both give a SpeedRatio
        /// of 1.5.
        /// </summary>
        public List<string> SpeedOptions { get; set; }

        /// <summary>
        /// Values passed straight to SetWindowDisplayAffinity; Monitor lets the window show on a
        /// monitor but not in screen captures.
        /// </summary>
        public enum DisplayAffinity : uint
        {
            None = 0,
            Monitor = 1
        }

        [DllImport("user32.dll")]
        private static extern bool SetWindowDisplayAffinity(IntPtr hWnd, DisplayAffinity dwAffinity);

        /// <summary>
        /// WindowInteropHelper.Handle is zero until the window's HWND exists, so this must run
        /// after Loaded, as Window_Loaded does; the native return value is not checked.
        /// </summary>
        public void SetDisplayAffinity(DisplayAffinity displayAffinity)
        {
            var hwndSource = new System.Windows.Interop.WindowInteropHelper(this);
            SetWindowDisplayAffinity(hwndSource.Handle, displayAffinity);
        }

        /// <summary>
        /// With enable true, hMainWindow stays 0 and DwmEnableComposition(1) turns composition on;
        /// with false it gets 0. It returns false only when the call throws, since the returned
        /// HRESULT is never inspected.
        /// </summary>
        public static bool SetDwmComposition(bool enable)
        {
            try
            {
                var hMainWindow = 0;
                if (enable)
                    hMainWindow = 0;
                else
                    hMainWindow = 1;

                if (hMainWindow == 0)
                {
                    DwmEnableComposition(1u);
                }
                else
                {
                    DwmEnableComposition(0u);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        [DllImport("dwmapi.dll")]
        private static extern int DwmIsCompositionEnabled(out bool isCompositionEnabled);

        [DllImport("dwmapi.dll")]
        private static extern uint DwmEnableComposition(uint uCompositionAction);

        /// <summary>
        /// Watermark timer; MoveWatermarkRandomly gives it a 20-second interval, and
        /// CleanupPlayback stops it.
        /// </summary>
        private readonly DispatcherTimer _timer = new DispatcherTimer();
        /// <summary>
        /// Chooses the random target offsets for the watermark in UpdateBackGround.
        /// </summary>
        private readonly Random rnd = new Random();

        public PlayVideoWindow(IBitDeviceCoordinator bitDeviceCoordinator, PlayVideoPageModel ViewModel)
        {
            _bitDeviceCoordinator = bitDeviceCoordinator;
            // DataContext is set before InitializeComponent, so XAML bindings resolve against the
            // view model as soon as they are created.
            DataContext = ViewModel;
            InitializeComponent();

            videoPlayer.Volume = 60;

            // MediaElement volume runs from 0 to 1; VolumeSliderValueChanged passes a slider value
            // to the player only while _isMediaPlaying is true.
            volumeSlider.Value = 0.6;

            SpeedOptions = new List<string>() {"0.1", "0.25","0.5","0.75","1",
                "1.25","1.5","1.75","2.0","3","5",
                "0.1x", "0.25x", "0.5x", "0.75x", "1x",
                "1.25x","1.5x", "1.75x"
            };
            speedComboBox.ItemsSource=SpeedOptions;

            // Window_Loaded needs the window's HWND, which exists only after the window is shown.
            this.Loaded += Window_Loaded;

            this.Unloaded += Window_Unloaded;
            // Wire up key event handlera
            this.KeyDown += OnKeyDown;

            ProgressTimer = new DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(1)
            };

            ProgressTimer.Tick += Timer_Tick;
            // These three handlers only start or stop ProgressTimer and clear _isMediaPlaying;
            // watermark and slider setup is done by VideoPlayer_MediaOpened.
            videoPlayer.MediaOpened += meVideoPlayer_MediaOpened;
            videoPlayer.MediaEnded += meVideoPlayer_MediaEnded;
            videoPlayer.MediaFailed += meVideoPlayer_MediaFailed;

            // BoxedApp must be initialized before LoadVideoAsync creates the virtual file. A
            // failure shows a message and construction continues.
            try
            {
                BoxedAppSDK.NativeMethods.BoxedAppSDK_SetContext("YOUR_BOXEDAPP_CONTEXT_KEY");
                BoxedAppSDK.NativeMethods.BoxedAppSDK_Init();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Error: Failed to enable Windows 365 secure playback because:", ex.Message);
            }
            finally
            {
                // The finally block sets the flag whether or not BoxedApp started; CleanupPlayback
                // and Window_Closing clear it.
                ObroZa.Shared.Dtos.AppConstants.IsVideoFileOpened = true;
            }
        }

        /// <summary>
        /// Handle the key pressed event to seek, pause or close the player.
        /// </summary>
        /// <param name="sender">Instance raising the event.</param>
        /// <param name="e">Key pressed event parameters.</param>
        private void OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Left and Right repeat BackwardChanged and ForwardChanged with a 10-second step.
            // Escape asks for confirmation, and OK stops playback and closes, which goes through
            // OnClosing and CleanupPlayback.
            switch (e.Key)
            {
                case System.Windows.Input.Key.Left:
                    videoPlayer.Position = videoPlayer.Position - new TimeSpan(0, 0, 10);
                    break;
                case System.Windows.Input.Key.Right:
                    videoPlayer.Position = videoPlayer.Position + new TimeSpan(0, 0, 10);
                    break;
                case System.Windows.Input.Key.Escape:

                    MessageBoxResult result = System.Windows.MessageBox.Show("Close the window?", "Caption", MessageBoxButton.OKCancel);
                    if (result == MessageBoxResult.OK)
                    {
                        videoPlayer.Stop();
                        _isMediaPlaying = false;
                        Close();
                    }
                    break;
                // Space toggles on IsPaused and keeps _isMediaPlaying in step, so Timer_Tick
                // charges no watch time while paused. IsPaused starts false, so the first press
                // pauses.
                case System.Windows.Input.Key.Space:
                    {
                        if (IsPaused)
                        {
                            IsPaused = false;
                            videoPlayer.Play();
                            _isMediaPlaying = true;
                        }
                        else
                        {
                            IsPaused = true;
                            videoPlayer.Pause();
                            _isMediaPlaying = false;
                        }
                    }
                    break;
            }
        }
        public PlayVideoPageModel ViewModel { get => (PlayVideoPageModel)DataContext; }

        /// <summary>
        /// Only Space, PlayChanged and PauseChanged change it, through the private setter.
        /// </summary>
        public bool IsPaused
        {
            get => _isPaused;
            private set => _isPaused = value;
        }


        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Composition is turned on before the affinity is applied; the value read back into
            // enabled does not change what follows.
            SetDwmComposition(true);

            bool enabled;
            DwmIsCompositionEnabled(out enabled);
            SetDisplayAffinity(DisplayAffinity.Monitor);
        }
        /// <summary>
        /// Runs one time per window. _wasInitialized is set only after a source is assigned and
        /// playback starts, so an early return on an empty balance lets a later call try again.
        /// Being async void, it reports every exception itself through the catch below.
        /// </summary>
        public async void LoadVideoAsync()
        {
            try
            {
                if (_wasInitialized)
                    return;

                // Awaited before the checks below, which read the view model's balance figures.
                await ViewModel.Appearing();

                if (DataContext != null)
                {

                    // A balance of zero or less shows the model's message and returns before any
                    // source is set, leaving the player empty.
                    if (ViewModel.ContentValidationTrackingModel.OpensBalanceTotal <= 0)
                    {
                        System.Windows.MessageBox.Show(ViewModel.ContentValidationTrackingModel.OpensBalanceTotalMessage);
                        return;
                    }
                    if (ViewModel.ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotal <= 0)
                    {
                        System.Windows.MessageBox.Show(ViewModel.ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotalMessage);
                        return;
                    }

                    // ToLower makes ".MP4" match too. A null path makes GetExtension return null,
                    // and ToLower then throws into the catch below.
                    if (Path.GetExtension(ViewModel.PlayMember.filePath).ToLower() == ".mp4")
                    {
                        // This same string names the BoxedApp virtual file and becomes the
                        // player's Source, so both uses must stay identical.
                        var encFilePath = string.Format("file://{0}|Exports={1}?enc_key=YOUR_ENCRYPTION_KEY", ViewModel.PlayMember.filePath, "ExportClassicMap");
                        // The stream receives the real path and the container service, and the
                        // BoxedApp call below reads the virtual file's content from it.
                        _fileStream = new ObroZa.Client.Windows.Video.CBCVirtualFileStream(ViewModel.PlayMember.filePath, ViewModel._containerService);
                        // ownsHandle is true, so the SafeFileHandle releases the native handle
                        // returned by BoxedApp when it is disposed or finalized.
                        Microsoft.Win32.SafeHandles.SafeFileHandle sfh = new Microsoft.Win32.SafeHandles.SafeFileHandle(
                            BoxedAppSDK.NativeMethods.BoxedAppSDK_CreateVirtualFileBasedOnIStream(
                                encFilePath,
                                BoxedAppSDK.NativeMethods.EFileAccess.GenericWrite,
                                BoxedAppSDK.NativeMethods.EFileShare.Read,
                                IntPtr.Zero,
                                BoxedAppSDK.NativeMethods.ECreationDisposition.New,
                                BoxedAppSDK.NativeMethods.EFileAttributes.Normal,
                                IntPtr.Zero,
                                _fileStream), true);
                        videoPlayer.Source = new Uri(encFilePath, UriKind.Absolute);
                    }
                    else
                    {
                        // GetLocalUrl must return an absolute URI; otherwise the Uri constructor
                        // throws into the catch below.
                        var sourceUrl = await ViewModel.GetLocalUrl();
                        videoPlayer.Source = new Uri(sourceUrl, UriKind.Absolute);
                    }

                    videoPlayer.Play();
                    _isMediaPlaying = true;

                    // SeekTo is in seconds. For 3725 the prompt fills in 1, 2 and 5, the hours,
                    // minutes and seconds of the saved position.
                    long seekTo = ViewModel.PlayMember.content.SeekTo;
                    if (seekTo > 0)
                    {
                        TimeSpan ts = TimeSpan.FromSeconds(seekTo);

                        var message = string.Format("Resume play from where you left off: {0} with {1} minutes {2} seconds left", ts.Hours, ts.Minutes, ts.Seconds);
                        var messageBoxResult = System.Windows.MessageBox.Show(string.Format("Do you want to resume to where you left off watching this video? {0}", message), "Play Video", MessageBoxButton.YesNo);

                        // Resuming happens only on Yes and only when the saved point lies before
                        // DurationInSeconds; otherwise playback continues from the start.
                        if (messageBoxResult == MessageBoxResult.Yes && seekTo < ViewModel.PlayMember.content.DurationInSeconds)
                        {
                            videoPlayer.Position = ts;
                        }
                    }

                    _wasInitialized = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Error: Failed to load the video because:", ex.Message);
            }
        }

        /// <summary>
        /// NaturalDuration has a TimeSpan only after the media has opened; a 90-minute video gives
        /// the seek slider a maximum of 5400.
        /// </summary>
        private void PlaybackStarted(object sender, RoutedEventArgs e)
        {
            _isMediaPlaying = true;
            ProgressTimer.Start();

            if (videoPlayer.NaturalDuration.HasTimeSpan)
                seekSlider.Maximum = videoPlayer.NaturalDuration.TimeSpan.TotalSeconds;
        }

        /// <summary>
        /// Close raises OnClosing, so the resume point is saved by CleanupPlayback.
        /// </summary>
        public void ExitChanged(object sender, RoutedEventArgs e)
        {
            videoPlayer.Stop();
            _isMediaPlaying = false;
            Close();
        }

        /// <summary>
        /// Sets the player to 0 without moving the slider; VolumeChanged copies the slider value
        /// back.
        /// </summary>
        private void MuteVolumeChanged(object sender, RoutedEventArgs e)
        {
            videoPlayer.Volume = 0;
        }

        private void VolumeChanged(object sender, RoutedEventArgs e)
        {
            videoPlayer.Volume = volumeSlider.Value;
        }

        private void MaximizeWindowChanged(object sender, RoutedEventArgs e)
        {
            // WindowStyle None removes the title bar. RestoreWindowChanged only resets WindowState
            // and leaves the style at None.
            WindowState = System.Windows.WindowState.Maximized;
            WindowStyle = System.Windows.WindowStyle.None;
        }

        private void RestoreWindowChanged(object sender, RoutedEventArgs e)
        {
            WindowState = System.Windows.WindowState.Normal;
        }

        /// <summary>
        /// The position is truncated to whole seconds (125.9 becomes 125) and becomes the saved
        /// SeekTo on close. One second is charged per tick only while _isMediaPlaying is true, but
        /// the position is recorded even while paused.
        /// </summary>
        [SuppressMessage("Style", "VSTHRD100:Avoid async void methods", Justification = "As a callback.")]
        private async void Timer_Tick(object sender, EventArgs e)
        {
            _currentPosition = (long)videoPlayer.Position.TotalSeconds;
            if (_isMediaPlaying)
                await ViewModel.ResetWatchDuration(TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Slider changes made while paused do not reach the player; VolumeChanged applies the
        /// current slider value at any time.
        /// </summary>
        private void VolumeSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_isMediaPlaying)
                videoPlayer.Volume = e.NewValue;
        }

        private void SpeedCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Dispatcher.Invoke runs ApplySpeed synchronously on the UI thread.
            Dispatcher.Invoke(new Action(ApplySpeed));
        }

        private void ApplySpeed()
        {
            // No selection falls back to normal speed.
            if (speedComboBox.SelectedItem == null)
            {
                videoPlayer.SpeedRatio = 1;
                return;
            }

            // TrimEnd removes the x and the invariant culture fixes the decimal point: "1.75x"
            // becomes "1.75" and then 1.75, and "2.0" becomes 2.
            videoPlayer.SpeedRatio = double.Parse(speedComboBox.SelectedItem.ToString().TrimEnd('x'), CultureInfo.InvariantCulture);
        }

        private void ResizeMediaChanged(object sender, RoutedEventArgs e)
        {
            // Cycles 0 None, 1 Fill, 2 Uniform, 3 UniformToFill. The first click moves from the
            // starting 0 to Fill, and the click after UniformToFill wraps to None.
            _stretchMode++;
            if (_stretchMode > 3)
                _stretchMode = 0;

            switch (_stretchMode)
            {
                case 0:
                    videoPlayer.Stretch = Stretch.None;
                    break;
                case 1:
                    videoPlayer.Stretch = Stretch.Fill;
                    break;
                case 2:
                    videoPlayer.Stretch = Stretch.Uniform;
                    break;
                case 3:
                    videoPlayer.Stretch = Stretch.UniformToFill;
                    break;
            }
        }

        /// <summary>
        /// Moving the mouse over the video brings the controls back.
        /// </summary>
        private void meVideoPlayer_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetControlsVisibility(Visibility.Visible);
        }

        /// <summary>
        /// The controls show while the mouse is over the status bar and hide when it leaves it.
        /// </summary>
        private void StatusMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetControlsVisibility(Visibility.Visible);
        }

        private void StatusMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetControlsVisibility(Visibility.Collapsed);
        }

        /// <summary>
        /// The one list of overlay controls shown and hidden together; a new overlay control must
        /// be added here to follow the mouse behaviour.
        /// </summary>
        private void SetControlsVisibility(Visibility visibility)
        {
            closeButton.Visibility = visibility;
            playButton.Visibility = visibility;
            pauseButton.Visibility = visibility;
            rewindButton.Visibility = visibility;
            forwardButton.Visibility = visibility;
            timeText.Visibility = visibility;
            seekSlider.Visibility = visibility;
            bufferProgressBar.Visibility = visibility;
            muteButton.Visibility = visibility;
            applyVolumeButton.Visibility = visibility;
            playbackStatusItem.Visibility = visibility;
            volumeSlider.Visibility = visibility;
            stretchButton.Visibility = visibility;
            centerStatusItem.Visibility = visibility;
            rightStatusItem.Visibility = visibility;
            speedComboBox.Visibility = visibility;
            fullscreenButton.Visibility = visibility;
            restoreButton.Visibility = visibility;
        }

        /// <summary>
        /// The ?. operators give null messages, which string.Format renders as empty lines, but
        /// PlayMember is read without a null check.
        /// </summary>
        private void InfoChanged(object sender, RoutedEventArgs e)
        {
            if (ViewModel != null)
            {
                var opensMessage = ViewModel.ContentValidationTrackingModel?.OpensBalanceTotalMessage;
                var watchTimeMessage = ViewModel.ContentValidationTrackingModel?.WatchTimeInSecondsBalanceTotalMessage;
                var text = string.Format("{0}\n{1}\n{2}", opensMessage, watchTimeMessage, ViewModel.PlayMember.product.ValidTo);
                var caption = string.Format("{0} - {1}", ViewModel.PlayMember.content.Id, ViewModel.PlayMember.content.Name);
                System.Windows.MessageBox.Show(text, caption);
            }
        }

        /// <summary>
        /// Each target is kept inside the window minus the watermark size and a 20-pixel margin; a
        /// 1280-wide window with 300-wide text gives x in [0, 960). A window narrower than text
        /// plus 20 makes the bound negative, so the offset can go negative too.
        /// </summary>
        private void UpdateBackGround()
        {
            var maxWidth = this.ActualWidth - watermarkText.ActualWidth - 20;
            var maxHeigh = this.ActualHeight - watermarkText.ActualHeight - 20;

            var x = rnd.NextDouble() * maxWidth;

            // The 20-second animation matches the timer interval, so each move ends as the next
            // one starts.
            var animationX = new DoubleAnimation()
            {
                To = x,
                Duration = TimeSpan.FromSeconds(20)
            };

            var y = rnd.NextDouble() * maxHeigh;

            var animationY = new DoubleAnimation()
            {
                To = y,
                Duration = TimeSpan.FromSeconds(20)
            };

            watermarkTransform.BeginAnimation(TranslateTransform.XProperty, animationX);
            watermarkTransform.BeginAnimation(TranslateTransform.YProperty, animationY);
        }

        /// <summary>
        /// Adds the Tick handler each time it is called. The first move starts only after the first
        /// 20-second tick.
        /// </summary>
        private void MoveWatermarkRandomly()
        {
            _timer.Interval = TimeSpan.FromSeconds(20);
            _timer.Tick += WatermarkTimer_Tick;
            _timer.Start();
        }

        private void WatermarkTimer_Tick(object sender, EventArgs e)
        {
            UpdateBackGround();
        }

        /// <summary>
        /// Escape, the exit button and media end all close the window, so each of them goes through
        /// CleanupPlayback.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
    
            CleanupPlayback();
        }
        protected void CleanupPlayback()
        {
            // A finished video saves 0 so the next open starts from the beginning; otherwise the
            // last position from Timer_Tick is saved, cast to int.
            if (_isMediaPlaybackEnded == false)
            {
                ViewModel.PlayMember.content.SeekTo = (int)_currentPosition;
            }
            else
            {
                ViewModel.PlayMember.content.SeekTo = 0;
            }

            AppConstants.IsVideoFileOpened = false;

            videoPlayer.Stop();

            if (_fileStream != null)
            {
                _fileStream.Close();
            }

            if (ProgressTimer != null)
                ProgressTimer.Stop();
            _timer.Stop();
                
            ViewModel.Disappearing();
        }

        /// <summary>
        /// Clears the same global flag that CleanupPlayback clears.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            AppConstants.IsVideoFileOpened = false;
        }

        private void PlayChanged(object sender, RoutedEventArgs e)
        {
            IsPaused = false;
            videoPlayer.Play();
            _isMediaPlaying = true;
        }

        private void PauseChanged(object sender, RoutedEventArgs e)
        {
            IsPaused = true;
            videoPlayer.Pause();
            _isMediaPlaying = false;
        }

        private void BackwardChanged(object sender, RoutedEventArgs e)
        {
            videoPlayer.Position = videoPlayer.Position - new TimeSpan(0, 0, 10);
        }

        private void ForwardChanged(object sender, RoutedEventArgs e)
        {
            videoPlayer.Position = videoPlayer.Position + new TimeSpan(0, 0, 10);
        }

        private void VideoPlayer_MediaOpened(object sender, RoutedEventArgs e)
        {
            // The watermark text is set and moved only when the product requires a serial-key
            // watermark.
            if (ViewModel.PlayMember.product.SerialKeyWaterMarkRequired)
            {
                var waterMarkText = ViewModel.GetWatermarkText();
                watermarkText.Text = waterMarkText;
                MoveWatermarkRandomly();
            }

            _isMediaPlaying = true;
            ProgressTimer.Start();

            if (videoPlayer.NaturalDuration.HasTimeSpan)
                seekSlider.Maximum = videoPlayer.NaturalDuration.TimeSpan.TotalSeconds;
        }

        private void VideoPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            // Set before Close, so CleanupPlayback saves 0 rather than the end position.
            _isMediaPlaybackEnded = true;
            ProgressTimer.Stop();
            videoPlayer.Stop();

            if (_fileStream != null)
            {
                _fileStream.Close();
            }

            Close();
        }

        private void TimelineDragStarted(object sender, DragStartedEventArgs e)
        {
            // While dragging, the player is not moved; the position is applied only when the drag
            // completes.
            _isDragging = true;
        }

        private void TimelineDragCompleted(object sender, DragCompletedEventArgs e)
        {
            // The slider works in seconds, the unit PlaybackStarted and VideoPlayer_MediaOpened
            // use for its Maximum.
            videoPlayer.Position = TimeSpan.FromSeconds(seekSlider.Value);
            _isDragging = false;
        }

        private void TimelineValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Skipped until the media has a known duration, which is also the divisor's source in
            // the text.
            if (!videoPlayer.NaturalDuration.HasTimeSpan)
                return;

            // Shows elapsed over total time, for example "00:01:05 / 01:30:00".
            timeText.Text = TimeSpan.FromSeconds(seekSlider.Value).ToString(@"hh\:mm\:ss") + " / " + videoPlayer.NaturalDuration.TimeSpan.ToString(@"hh\:mm\:ss");
        }

        private void meVideoPlayer_MediaOpened(object sender, RoutedEventArgs e)
        {
            ProgressTimer.Start();
        }

        private void meVideoPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            ProgressTimer.Stop();
            _isMediaPlaying = false;
        }

        private void meVideoPlayer_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            ProgressTimer.Stop();
            _isMediaPlaying = false;
        }

        private void ResumePosition(int seconds)
        {
        }

        private long GetSeconds(int seconds, long lastPosition)
        {
            return lastPosition;
        }

        /// <summary>
        /// Gates watch-time charging in Timer_Tick and volume updates from the slider; every play,
        /// pause, stop, end and failure path keeps it current.
        /// </summary>
        private bool _isMediaPlaying;
        private bool _isDragging = false;
        /// <summary>
        /// Whole seconds of the playback position, written by Timer_Tick and read by
        /// CleanupPlayback.
        /// </summary>
        private long _currentPosition = 0;
        /// <summary>
        /// Set only by VideoPlayer_MediaEnded; it makes CleanupPlayback reset the resume point to
        /// 0.
        /// </summary>
        private bool _isMediaPlaybackEnded = false;
        private bool _isPaused;
        private bool _wasInitialized = false;
        /// <summary>
        /// Index into the four Stretch modes used by ResizeMediaChanged, always kept between 0 and
        /// 3.
        /// </summary>
        private int _stretchMode = 0;
    }
}
