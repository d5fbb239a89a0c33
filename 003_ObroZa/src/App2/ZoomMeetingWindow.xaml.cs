/*
 * A WPF window that keeps its own content out of screen captures and, while it is open, makes sure
 * only one screen is active. The constructor that takes the coordinator starts a five-second timer
 * and, without awaiting it, runs a first screen check. That check warns the user, rechecks after
 * five seconds, and closes the window if there are still several screens. If the check passes, it
 * sets isAlertOpen, and from then on each timer tick repeats the same warn, wait and recheck
 * sequence. Window_Activated reapplies capture protection each time the window gains focus, and
 * the overridden OnClosing stops the timer.
 */
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Pages;
using ObroZa.Client.Windows.PageModels;
using System;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Interop;

namespace App2
{
    public partial class ZoomMeetingWindow : Window
    {
        private const uint DWM_EC_DISABLECOMPOSITION = 0u;
        private const uint DWM_EC_ENABLECOMPOSITION = 1u;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread because no
        /// SynchronizingObject is set, which is why the checks use Dispatcher.Invoke for MessageBox
        /// and Close.
        /// </summary>
        private readonly System.Timers.Timer _timer;
        private readonly IBitDeviceCoordinator _bitDeviceCoordinator;
        private bool _isInitialized = false;
        private int stored = 0;
        private ZoomMeetingPageModel _viewModel;
        /// <summary>
        /// Set only once Initialized finds a single screen; until then the periodic check returns
        /// at once.
        /// </summary>
        private bool isAlertOpen = false;
        /// <summary>
        /// Re-entrancy flag for OnTimedEvent: 0 means no check is running and 1 means a check is in
        /// progress.
        /// </summary>
        private int _checkRunning = 0;
        // Windows API functions for screenshot protection
        [DllImport("user32.dll")]
        static extern bool SetWindowDisplayAffinity(IntPtr hWnd, DisplayAffinity dwAffinity);

        // Enable High DPI awareness
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        [DllImport("dwmapi.dll")]
        static extern int DwmIsCompositionEnabled(out bool pfEnabled);

        [DllImport("dwmapi.dll")]
        static extern uint DwmEnableComposition(uint uCompositionAction);

        // Enable Desktop Window Manager (DWM) Composition
        public static bool EnableComposition(bool enable)
        {
            try
            {
                // DwmEnableComposition returns an HRESULT, so only 0 (S_OK) counts as success; any
                // exception, such as failing to load dwmapi.dll, also yields false.
                return enable ? DwmEnableComposition(DWM_EC_ENABLECOMPOSITION) == 0 : DwmEnableComposition(DWM_EC_DISABLECOMPOSITION) == 0;
            }
            catch
            {
                return false;
            }
        }
        public void SetCaptureProtection(DisplayAffinity displayAffinity)
        {
            // The handle is IntPtr.Zero until the native window exists, so this is called from
            // Window_Activated rather than from the constructor.
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            SetWindowDisplayAffinity(hWnd, displayAffinity);
        }

        // DisplayAffinity options
        public enum DisplayAffinity : uint
        {
            None = 0x00000000,
            Monitor = 0x00000001
        }
        public ZoomMeetingPageModel ViewModel => (ZoomMeetingPageModel)DataContext;

        /// <summary>
        /// Only this constructor sets the coordinator and starts the timer; the other one leaves
        /// DataContext, the coordinator and the timer unset.
        /// </summary>
        public ZoomMeetingWindow(ZoomMeetingPageModel viewModel, IBitDeviceCoordinator bitDeviceCoordinator)
        {
            DataContext = viewModel;
            InitializeComponent();
            _bitDeviceCoordinator = bitDeviceCoordinator;
            // Start the timer
            _timer = new System.Timers.Timer(5000);
            _timer.Elapsed += OnTimedEvent;
            _timer.Enabled = true;
            _timer.Start();
            // The returned task is not awaited, so the constructor finishes while the first screen
            // query is still pending.
            Initialized();
        }

        public ZoomMeetingWindow(ZoomMeetingPageModel viewModel)
        {
            _viewModel = viewModel;
            InitializeComponent();
        }

        private async Task Initialized()
        {
            var activeScreens = await _bitDeviceCoordinator.GetActiveScreens();
            if (activeScreens > 1)
            {
                Dispatcher.Invoke(() => MessageBox.Show("For security reasons we require a single screen while in an exam.", "Connect screen detected"
                        , MessageBoxButton.OK, MessageBoxImage.Warning));
                // With two screens at startup, the warning is shown, the code waits 5 s and
                // queries again; if there are still two, the window closes and isAlertOpen stays
                // false, and if there is one, execution falls through to set the flags.
                await Task.Delay(5000);
                activeScreens = await _bitDeviceCoordinator.GetActiveScreens();
                if (activeScreens > 1)
                {
                    Dispatcher.Invoke(() =>
                    {
                        MessageBox.Show("Your system reinitialized while in an exam. Please send the admin your result if any.", "Stop trying to scam"
                            , MessageBoxButton.OK, MessageBoxImage.Warning);
                        Close();
                    });
                    return;
                }
            }
            _isInitialized = true;
            isAlertOpen = true;
        }

        private async Task OnClosing()
        {
            // Skips every tick that occurs before Initialized has accepted the screen count.
            if (!isAlertOpen)
            {
                return;
            }
            var screens = await _bitDeviceCoordinator.GetActiveScreens();
            if(screens > 1)
            {
                Dispatcher.Invoke(() => MessageBox.Show("You are required to use one screen while taking the exam", "Connect external monitor"
                            , MessageBoxButton.OK, MessageBoxImage.Warning));
                await Task.Delay(5000);
                screens = await _bitDeviceCoordinator.GetActiveScreens();
                if (screens > 1)
                {
                    Dispatcher.Invoke(() =>
                    {
                        MessageBox.Show("Reconnect your monitor to complete the exam.", "Stop trying to scam", MessageBoxButton.OK, MessageBoxImage.Warning);
                        Close();
                    });
                }
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            EnableComposition(true);
            DwmIsCompositionEnabled(out bool compositionEnabled);
            SetCaptureProtection(DisplayAffinity.Monitor);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            _timer?.Stop();
            if (_timer != null) _timer.Enabled = false;
            base.OnClosing(e);
        }

        private async void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Exchange stores 1 and returns the previous value; because each check can take over 5
            // s, a tick at 10 s that finds the 5 s check still waiting sees 1 and returns.
            if (System.Threading.Interlocked.Exchange(ref _checkRunning, 1) == 1)
            {
                return;
            }
            try
            {
                await OnClosing();
            }
            finally
            {
                // Runs even if the check throws, so later ticks are not locked out.
                System.Threading.Interlocked.Exchange(ref _checkRunning, 0);
            }
        }
    }
}
