/*
 * Plays a page model's video in a WPF MediaElement and asks Windows to keep the window's pixels
 * out of screen capture. The constructor wires window, slider and media events, and the caller
 * must then invoke StartPlaybackAsync, which loads the model, starts playback and checks the
 * remaining opens and watch time before offering to resume. A one-second DispatcherTimer runs
 * between MediaOpened and end or failure, recording the position and refreshing the time text.
 * Buttons and keys pause, seek, change volume, speed and stretch, and closing tears the player
 * down through CleanUp, guarded by _closed.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices;
using System.Windows;
using ObroZa.Client.Windows.PageModels;
using ObroZa.Client.Windows.Video;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using Button = System.Windows.Controls.Button;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace App2
{
    public partial class VodPlayerWindow : Window
    {
        /// <summary>
        /// Action codes for DwmEnableComposition: 0 turns desktop composition off and 1 turns it
        /// on.
        /// </summary>
        private const uint DwmEcDisableComposition = 0u;
        private const uint DwmEcEnableComposition = 1u;

        /// <summary>
        /// Closed, when set, by both CleanUp and WindowExitOnClick.
        /// </summary>
        private CBCVirtualFileStream _vWebStream;
        [AutoInject]
        private readonly IBitDeviceCoordinator deviceService;

        /// <summary>
        /// With DisplayAffinity.Monitor, Windows shows this window's content on the monitor but
        /// leaves it out of screen captures.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
        private static extern bool SetWindowDisplayAffinity(IntPtr hwnd, DisplayAffinity affinity);

        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        private static extern bool SetProcessDPIAware();

        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
        private static extern int DwmIsCompositionEnabled(out bool pfEnabled);

        [DllImport("dwmapi.dll", EntryPoint = "DwmEnableComposition")]
        private static extern uint DwmEnableComposition(uint uCompositionAction);

        /// <summary>
        /// Sets the display affinity of this window's handle.
        /// </summary>
        public void SetDisplayAffinity(DisplayAffinity displayAffinity)
        {
            // Handle is IntPtr.Zero until the window has an HWND, so this has an effect only once
            // the window is shown, as it is by Window_OnLoad.
            var hWnd = new WindowInteropHelper(this).Handle;
            SetWindowDisplayAffinity(hWnd, displayAffinity);
        }

        /// <summary>
        /// Enables or disables DWM composition.
        /// </summary>
        public static bool SetCompositionEnabled(bool enable)
        {
            // The HRESULT returned by DwmEnableComposition is not inspected, so true only means
            // the P/Invoke did not throw, for example with a DllNotFoundException or
            // EntryPointNotFoundException.
            try
            {
                if (enable)
                {
                    DwmEnableComposition(DwmEcEnableComposition); // Default: composition enabled
                }
                else
                {
                    DwmEnableComposition(DwmEcDisableComposition); // Disable composition
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Started in Element_MediaOpened and stopped on end, failure, exit or CleanUp.
        /// </summary>
        private DispatcherTimer _timer;
        /// <summary>
        /// Set by the Play button and cleared by Pause and exit; VolumeSlider_OnValueChanged
        /// applies slider moves only while it is true.
        /// </summary>
        private bool _isMediaPlaying;
        private bool _isDragging;
        /// <summary>
        /// Whole seconds of the last position seen by Timer_Tick.
        /// </summary>
        private long _watchedSeconds;
        /// <summary>
        /// Set only by WindowExitOnClick; it picks which branch CleanUp takes.
        /// </summary>
        private bool _playedOnce;
        /// <summary>
        /// Set only after both balance checks pass, which makes later StartPlaybackAsync calls
        /// return at once.
        /// </summary>
        private bool _hasOpenedOnce;
        private bool _closed;
        /// <summary>
        /// Index 0 to 3 into the stretch modes cycled by ButtonCycleScreenMode_OnClick.
        /// </summary>
        private int _stretchmpde;
        private TimeSpan _duration;
        public List<string> SpeedOptions { get; set; }

        /// <summary>
        /// Reads DataContext on every access, so it returns null when DataContext is null and
        /// throws InvalidCastException if another type is assigned.
        /// </summary>
        public PlayVodPageModel ViewModel => (PlayVodPageModel)DataContext;
        /// <summary>
        /// Starts false, so the first Space press pauses.
        /// </summary>
        public bool IsPaused { get; private set; }

        public VodPlayerWindow(PlayVodPageModel viewModel)
        {
            // The model is assigned before InitializeComponent so bindings created by the XAML see
            // it from the start.
            DataContext = viewModel;
            InitializeComponent();

            Loaded += Window_OnLoad;
            Unloaded += Window_Unloaded;
            MouseMove += Window_MouseMove;
            KeyDown += OnKeyDown;
            seekSlider.ValueChanged += SeekSlider_OnValueChanged;

            // Player and slider start at the same value so the slider reflects the real volume
            // before any slider event is applied.
            mediaPlayer.Volume = 0.6;
            volumeSlider.Value = 0.6;
            // UpdateSpeed strips the trailing 'x' and parses the rest with the invariant culture,
            // so "1.25x" becomes SpeedRatio 1.25; new entries must keep that number-then-x form
            // with a '.' decimal point.
            SpeedOptions = new List<string>
            {
                "0.25x",
                "0.5x",
                "0.75x",
                "1x", // Normal speed
                "1.25x",
                "1.5x",
                "1.75x",
                "2x",
                "2.25x",
                "2.5x",
                "2.75x",
                "3x",
                "3.25x",
                "3.5x",
                "3.75x",
                "4x",
                "4.25x",
                "4.5x",
                "4.75x",
            };
            speedComboBox.ItemsSource = SpeedOptions;

            _timer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(1)
            };
            _timer.Tick += Timer_Tick;
            mediaPlayer.MediaOpened += Element_MediaOpened;
            mediaPlayer.MediaEnded += Element_MediaEnded;
            mediaPlayer.MediaFailed += Element_MediaFailed;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Keys not listed here are ignored.
            switch (e.Key)
            {
                case Key.Space:
                    // Space toggles between Play and Pause and flips IsPaused to match.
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
                    return;
                case Key.Escape:
                    // Cancel, or closing the dialog, returns without stopping playback.
                    if (MessageBox.Show("Are you sure?", "Close", MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                        return;
                    mediaPlayer.Stop();
                    _isMediaPlaying = false;
                    Close();
                    return;
                case Key.Right:
                    // Right adds ten seconds to Position, so 00:01:00 becomes 00:01:10; Left
                    // subtracts ten.
                    mediaPlayer.Position = mediaPlayer.Position + new TimeSpan(0, 0, 10);
                    return;
                case Key.Left:
                    mediaPlayer.Position = mediaPlayer.Position - new TimeSpan(0, 0, 10);
                    return;
            }
        }

        /// <summary>
        /// Moving the mouse over the window brings the controls back.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            ShowUI(Visibility.Visible);
        }

        /// <summary>
        /// Once a second while playing: shows where playback is and keeps that position as the one
        /// to resume from.
        /// </summary>
        private void Timer_Tick(object? sender, EventArgs e)
        {
            // The cast truncates, so a position of 83.9 s is stored as 83.
            _watchedSeconds = (long)mediaPlayer.Position.TotalSeconds;
            // NaturalDuration has no TimeSpan until the media is open; until then the text is left
            // as it was. A position of 83 s in a 1 h 2 min video shows 00:01:23/01:02:00.
            if (mediaPlayer.NaturalDuration.HasTimeSpan)
                positionText.Text = mediaPlayer.Position.ToString("hh\\:mm\\:ss") + "/" + mediaPlayer.NaturalDuration.TimeSpan.ToString("hh\\:mm\\:ss");
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_OnLoad(object sender, RoutedEventArgs e)
        {
            // Composition is turned on before the affinity is set, since monitor-only display
            // affinity works only while DWM composes the desktop.
            SetCompositionEnabled(true);
            bool isDwmCompositionEnabled;
            var num = DwmIsCompositionEnabled(out isDwmCompositionEnabled);
            SetDisplayAffinity(DisplayAffinity.Monitor);
        }

        /// <summary>
        /// async void, so callers cannot await it; every exception, including a UriFormatException
        /// from a relative Source, is caught below and shown as a message box.
        /// </summary>
        public async void StartPlaybackAsync()
        {
            try
            {
                if (_hasOpenedOnce)
                    return;
                // Appearing is awaited before Source and the tracking model are read.
                await ViewModel.Appearing();
                mediaPlayer.Source = new Uri(ViewModel.Source, UriKind.Absolute);
                // Play is called before the balance checks below; those checks show messages but
                // do not stop the player.
                mediaPlayer.Play();
                if (((FrameworkElement)this).DataContext == null)
                    return;
                // A balance of zero or less shows the model's message and skips the resume prompt,
                // leaving _hasOpenedOnce false so a later call loads again.
                if (ViewModel.ContentValidationTrackingModel.OpensBalanceTotal <= 0L)
                {
                    MessageBox.Show(ViewModel.ContentValidationTrackingModel.OpensBalanceTotalMessage);
                }
                else
                {
                    if (ViewModel.ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotal <= 0L)
                    {
                        MessageBox.Show(ViewModel.ContentValidationTrackingModel.WatchTimeInSecondsBalanceTotalMessage);
                    }
                    else
                    {
                        // Id.Value throws InvalidOperationException when Id is null.
                        // GetTimeWatchedInSeconds returns the default it is given, so with 0L here
                        // secs is 0 and the prompt is skipped.
                        long secs = GetTimeWatchedInSeconds(ViewModel.PageRequest.Content.Id.Value, 0L);
                        if (secs > 0L)
                        {
                            // For example, 3725 s formats as 01:02:05; only the Hours component is
                            // used, so 90000 s shows as 01:00:00.
                            TimeSpan timeSpan = TimeSpan.FromSeconds((double)secs);
                            string watchedAt = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                            if (MessageBox.Show(string.Format("This content was last watched on {0}, Do you wish to continue from there?", (object)watchedAt), "Continue watching?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                            {
                                // A saved position at or past the content's duration leaves
                                // playback at its start.
                                if (secs < ViewModel.PageRequest.Content.DurationInSeconds)
                                {
                                    mediaPlayer.Position = timeSpan;
                                }
                            }
                        }
                        _hasOpenedOnce = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private long GetTimeWatchedInSeconds(int contentId, long Default)
        {
            // The fallback argument is returned unchanged.
            return Default;
        }

        private void UpdateRecordForSessionEnd(int contentId)
        {
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // CleanUp runs whatever a handler set in e.Cancel.
            base.OnClosing(e);
            CleanUp();
        }

        protected void CleanUp()
        {
            // Disappearing runs on every call, before the _closed guard; stopping the player,
            // stream and timer happens at most once.
            ViewModel.Disappearing();
            if (_closed)
                return;
            mediaPlayer.Stop();
            _vWebStream?.Close();
            _timer?.Stop();
            // Convert.ToInt32 turns a null Id into 0 rather than throwing.
            if (_playedOnce)
                UpdateRecordForSessionEnd(Convert.ToInt32(ViewModel.PageRequest.Content.Id));
            else
                GetTimeWatchedInSeconds(Convert.ToInt32(ViewModel.PageRequest.Content.Id), _watchedSeconds);
            _closed = true;
        }

        private void ExitButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike WindowExitOnClick this leaves _playedOnce false, so CleanUp takes its second
            // branch.
            mediaPlayer.Stop();
            _isMediaPlaying = false;
            Close();
        }

        private void ButtonPlay_OnClick(object sender, RoutedEventArgs e)
        {
            IsPaused = false;
            mediaPlayer.Play();
            _isMediaPlaying = true;
        }

        private void ButtonPause_OnClick(object sender, RoutedEventArgs e)
        {
            IsPaused = true;
            mediaPlayer.Pause();
            _isMediaPlaying = false;
        }

        private void ButtonRewind_OnClick(object sender, RoutedEventArgs e)
        {
            // Moves back ten seconds, as the Left key does.
            mediaPlayer.Position = mediaPlayer.Position - new TimeSpan(0, 0, 10);
        }

        private void ButtonForward_OnClick(object sender, RoutedEventArgs e)
        {
            mediaPlayer.Position = mediaPlayer.Position + new TimeSpan(0, 0, 10);
        }

        private void ButtonMute_OnClick(object sender, RoutedEventArgs e)
        {
            // The slider is not moved; ButtonApplyVolume_OnClick restores the slider's value.
            mediaPlayer.Volume = 0;
        }

        private void ButtonApplyVolume_OnClick(object sender, RoutedEventArgs e)
        {
            // Applies the slider even when _isMediaPlaying is false, which the slider's own
            // handler does not.
            mediaPlayer.Volume = volumeSlider.Value;
        }

        private void SeekSlider_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // While the thumb is dragged, the text previews the time the slider points at;
            // Position changes only in SeekSlider_OnDragCompleted.
            if (mediaPlayer.NaturalDuration.HasTimeSpan)
            {
                positionText.Text = SliderPosition(mediaPlayer.NaturalDuration.TimeSpan).ToString("hh\\:mm\\:ss") + "/" + mediaPlayer.NaturalDuration.TimeSpan.ToString("hh\\:mm\\:ss");
            }
        }

        private void VolumeSlider_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_isMediaPlaying)
                return;
            mediaPlayer.Volume = e.NewValue;
        }

        private void Speed_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Called on the UI thread, Dispatcher.Invoke runs UpdateSpeed at once and
            // synchronously.
            Dispatcher.Invoke(new Action(UpdateSpeed));
        }

        private void UpdateSpeed()
        {
            // With no selection playback returns to normal speed.
            if (speedComboBox.SelectedItem == null)
            {
                mediaPlayer.SpeedRatio = 1;
                return;
            }
            mediaPlayer.SpeedRatio = double.Parse(speedComboBox.SelectedItem.ToString().TrimEnd('x'), CultureInfo.InvariantCulture);
        }

        private void ButtonCycleScreenMode_OnClick(object sender, RoutedEventArgs e)
        {
            // The field starts at 0, so clicks give Fill, Uniform, UniformToFill, then None and
            // wrap; the default case is never reached.
            _stretchmpde++;
            if (_stretchmpde > 3)
            {
                _stretchmpde = 0;
            }
            switch (_stretchmpde)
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
                default:
                    break;
            }
        }

        private void WindowExitOnClick(object sender, RoutedEventArgs e)
        {
            // Marks the session as played so CleanUp, run from OnClosing, records the session end.
            _playedOnce = true;
            _timer.Stop();
            mediaPlayer.Stop();
            _vWebStream?.Close();
            Close();
        }

        /// <summary>
        /// One visibility value is applied to every control; Window_MouseMove always passes
        /// Visible.
        /// </summary>
        private void ShowUI(Visibility visibility)
        {
            exitButton.Visibility = visibility;
            playButton.Visibility = visibility;
            pauseButton.Visibility = visibility;
            rewindButton.Visibility = visibility;
            forwardButton.Visibility = visibility;
            positionText.Visibility = visibility;
            seekSlider.Visibility = visibility;
            bufferProgress.Visibility = visibility;
            muteButton.Visibility = visibility;
            applyVolumeButton.Visibility = visibility;
            progressStatusItem.Visibility = visibility;
            volumeSlider.Visibility = visibility;
            stretchButton.Visibility = visibility;
            stretchStatusItem.Visibility = visibility;
            speedStatusItem.Visibility = visibility;
            speedComboBox.Visibility = visibility;
            maximizeButton.Visibility = visibility;
            restoreButton.Visibility = visibility;
        }

        private void Info_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel != null)
            {
                {
                    // The null-conditional reads yield null when the tracking model is missing,
                    // which interpolates as empty lines; PageRequest and Product are read without
                    // a check.
                    string opensBalanceTotalMessage = ViewModel.ContentValidationTrackingModel?.OpensBalanceTotalMessage;
                    string watchTimeBalanceTotalMessage = ViewModel.ContentValidationTrackingModel?.WatchTimeInSecondsBalanceTotalMessage;
                    string messageBoxText = $"{opensBalanceTotalMessage}\r\n{watchTimeBalanceTotalMessage}\r\nContent Expires On:{ViewModel.PageRequest.Product.ValidTo}";

                    string caption = $"Info content Id:{ViewModel.PageRequest.Content.Id} Name :{ViewModel.PageRequest.Content.Name}";
                    MessageBox.Show(messageBoxText, caption);
                }
            }
        }

        private void BtnMaximize_OnClick(object sender, RoutedEventArgs e)
        {
            // Removing the window style hides the title bar; BtnRestore_OnClick resets only
            // WindowState, so the restored window stays borderless.
            WindowState = WindowState.Maximized;
            WindowStyle = WindowStyle.None;
        }

        private void BtnRestore_OnClick(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Normal;
        }

        private void SeekSlider_OnDragStarted(object sender, DragStartedEventArgs e)
        {
            _isDragging = true;
        }

        private void SeekSlider_OnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            if (mediaPlayer.NaturalDuration.HasTimeSpan)
            {
                // The duration is taken at drag end so the target matches what
                // SeekSlider_OnValueChanged previewed.
                _duration = mediaPlayer.NaturalDuration.TimeSpan;
                mediaPlayer.Position = SliderPosition(_duration);
            }
            _isDragging = false;
        }

        /// <summary>
        /// Maps the slider linearly onto the duration: with Minimum 0, Maximum 100 and Value 25, a
        /// 1 h duration gives 15 min. A zero or negative range returns zero.
        /// </summary>
        private TimeSpan SliderPosition(TimeSpan duration)
        {
            double range = seekSlider.Maximum - seekSlider.Minimum;
            return range > 0 ? duration.Multiply((seekSlider.Value - seekSlider.Minimum) / range) : TimeSpan.Zero;
        }

        /// <summary>
        /// Applies the same composition and affinity steps as Window_OnLoad each time the window is
        /// activated.
        /// </summary>
        private void OnActivated(object sender, EventArgs e)
        {
            SetCompositionEnabled(true);
            bool isDwmCompositionEnabled;
            int result = DwmIsCompositionEnabled(out isDwmCompositionEnabled);
            SetDisplayAffinity(DisplayAffinity.Monitor);
        }

        private void Element_MediaOpened(object sender, RoutedEventArgs e)
        {
            _timer.Start();
        }

        private void Element_MediaEnded(object sender, RoutedEventArgs e)
        {
            _timer.Stop();
        }

        private void Element_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            _timer.Stop();
        }

        /// <summary>
        /// Values passed straight to SetWindowDisplayAffinity: None shows the window normally and
        /// Monitor keeps it out of captures.
        /// </summary>
        public enum DisplayAffinity : uint
        {
            None = 0u,
            Monitor = 1u,
        }
    }
}
