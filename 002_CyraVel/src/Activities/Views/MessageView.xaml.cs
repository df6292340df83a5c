/*
 * A modal message dialog that records the cashier's answer in MessageViewModel.Result: OK on
 * Accept and Cancel on Cancel. SetLayout picks one of two layouts. The over-tender layout shows an
 * amount and an optional countdown that accepts on its own when it reaches zero. The password
 * layout requires the configured override password on Accept whenever the view model asks for one.
 * Button texts and timer settings are read from appSettings. Every close runs CloseWindow, which
 * stops the timer, drops the blink brushes and the view model, and calls the C runtime's _fpreset.
 */
using System;
using System.Windows;
using System.Windows.Media;
using CyraVel.Activities.Support.Enums.Views;
using CyraVel.Activities.Views.Models;
using CyraVel.Configuration;
using System.Windows.Threading;
using FirstFloor.ModernUI.Windows.Controls;

using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CyraVel.Activities.Views
{
    /// <summary>
    /// Interaction logic for MessageView.xaml
    /// </summary>
    public partial class MessageView : Window
    {
        private MessageViewModel viewModel;
        /// <summary>
        /// The timer exists only in the over-tender layout, and only when its appSetting is
        /// present.
        /// </summary>
        private DispatcherTimer _timer = null;
        /// <summary>
        /// These brushes drive the countdown's background flash. CloseWindow clears them and sets
        /// them to null.
        /// </summary>
        private LinearGradientBrush linearGradientBrush = new LinearGradientBrush();
        private LinearGradientBrush linearGradientBrush2 = new LinearGradientBrush();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageView()
        {
           
            this.InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageView(MessageViewModel messageViewModel)
        {
            this.viewModel = messageViewModel;
            this.InitializeComponent();

            // Only this constructor applies a layout; the parameterless one leaves the window
            // exactly as its XAML defines it.
            this.SetLayout(messageViewModel);
        }

        /// <summary>
        /// A message that stops the transaction; no password is asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageView(string message)
            : this(new MessageViewModel { Message = message, RequirePassword = false })
        {
        }

        /// <summary>
        /// _fpreset reinitializes the C runtime's floating-point state. The call needs msvcr100.dll
        /// at run time, or it throws DllNotFoundException.
        /// </summary>
        [DllImport("msvcr100.dll", EntryPoint = "_fpreset", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _fpreset();


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Result is set before CloseWindow because CloseWindow nulls the view model. Close
            // then raises Closing, which runs CloseWindow a second time, and its null-conditional
            // calls let that run skip the brushes that are already gone.
            this.viewModel.Result = MessageResult.Cancel;
            CloseWindow();
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // The password is checked only when the view model requires one, against the override
            // password of the settings. A mismatch shows a message and leaves the dialog open.
            if (this.viewModel.RequirePassword
                && !CyraVelConfiguration.CheckOverridePassword(PasswordTextBox.Password))
            {
                // On a mismatch, Result is left unchanged and the dialog stays open for another
                // try.
                ModernDialog.ShowMessage("Password required to override", "Password Required", System.Windows.MessageBoxButton.OK);
            }
            else
            {

                this.viewModel.Result = MessageResult.OK;
                CloseWindow();
                Close();
            }

        }

        /// <summary>
        /// After this runs, the view model reference is null. Anything that sets Result must
        /// therefore do it first, as both button handlers do.
        /// </summary>
        public void CloseWindow()
        {
            _timer?.Stop();
            linearGradientBrush2?.GradientStops.Clear();
            linearGradientBrush?.GradientStops.Clear();
            this.LayoutRoot.Background = null;
            linearGradientBrush2 = null;
            linearGradientBrush = null;

            this.viewModel = null;
            _fpreset();
        }

        /// <summary>
        /// Shows the stop message until the cashier accepts it: there is nothing to cancel and no
        /// password to enter, so Accept (or Escape) also closes the dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowStopMsg()
        {
            PasswordTextBox.Visibility = Visibility.Hidden;
            CancelButton.Visibility = Visibility.Hidden;
            AcceptButton.IsCancel = true;
            this.ShowDialog();
        }

        /// <summary>
        /// On a POS pad using the Ingenico Spire the POS covers the screen, so the stop message is
        /// kept on top of it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowStopMsgPadUsingIngenicoSpire()
        {
            // Topmost is set before ShowDialog so the window opens above other windows.
            this.Topmost = true;
            ShowStopMsg();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This runs on every close, including a close from the title bar, where Result is left
            // at whatever value the view model already held.
            CloseWindow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter triggers Accept with null event args. The handler never reads them, so the
                // password check still applies.
                AcceptButton_Click(this, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLayout(MessageViewModel messageViewModel)
        {
            // The over-tender layout hides the password box and shows the amount. The other layout
            // shows the password box and hides the amount and the timer label.
            if (messageViewModel.AllowOverTender)
            {
                PasswordTextBox.Visibility = Visibility.Hidden;

                CaptionLabel.Content = messageViewModel.Caption;
                MessageTextBlock.Text = messageViewModel.Message;
                // A missing appSettings key returns null, which leaves the button without text.
                CancelButton.Content = System.Configuration.ConfigurationManager.AppSettings["MessageViewCancelText"]; 
                AcceptButton.Content =  System.Configuration.ConfigurationManager.AppSettings["MessageViewAcceptText"]; 
                AmountLabel.Content = messageViewModel.Amount;

                // The setting is a number of seconds for each tick. A value that is not an integer
                // makes Convert.ToInt32 throw when the layout is built.
                if (System.Configuration.ConfigurationManager.AppSettings["MessageDialogOverTenderTimer"] != null)
                {
                        _timer = new DispatcherTimer();
                        _timer.Interval = TimeSpan.FromSeconds(Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MessageDialogOverTenderTimer"]));
                        _timer.Tick += new EventHandler(_timer_Tick);
                        _timer.Start();
                }
            }
            else
            {
                PasswordTextBox.Visibility = Visibility.Visible;
                TimerLabel.Visibility = Visibility.Hidden;
                AmountLabel.Visibility = Visibility.Hidden;
                CaptionLabel.Content = messageViewModel.Caption;
                MessageTextBlock.Text = messageViewModel.Message;
                CancelButton.Content = System.Configuration.ConfigurationManager.AppSettings["MessageViewCancelText"];
                AcceptButton.Content = System.Configuration.ConfigurationManager.AppSettings["MessageViewAcceptText"]; 
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _timer_Tick(object sender, EventArgs e)
        {           
       
            // The timer label holds the countdown state. Null or "Refresh" loads the starting
            // count from appSettings, "Stop" halts the timer, and any other value is counted down
            // by one. For example, with a count of 3 and one-second ticks, the label goes from
            // empty to 3, 2 and 1, and the fourth tick reaches 0 and accepts.
            if (TimerLabel.Content == null || TimerLabel.Content.ToString() == "Refresh")
            {
                TimerLabel.Content = System.Configuration.ConfigurationManager.AppSettings["MessageDialogOverTenderCountDown"];
            }
            else if (TimerLabel.Content.ToString() == "Stop")
            {
                _timer.Stop();
                // The label takes the value stored under the appSettings key "Stop", which can
                // differ from the literal that triggered this branch.
                TimerLabel.Content = System.Configuration.ConfigurationManager.AppSettings["Stop"]; 
            }
            else
            {
                // In this branch the label content must be a numeric string, or the cast or the
                // conversion throws.
                int nextVal = Convert.ToInt32((string)TimerLabel.Content) - 1;
                if (nextVal == 0)
                {
                    TimerLabel.Content = System.Configuration.ConfigurationManager.AppSettings["MessageViewAcceptText"]; 
                    // Reaching zero runs Accept as if it had been clicked. That closes the dialog
                    // with OK unless the view model requires a password that has not been entered.
                    AcceptButton_Click(this, null);
                }
                else
                {
                    TimerLabel.Content = nextVal.ToString();
                    //Blink
                    linearGradientBrush.StartPoint = new System.Windows.Point(0, 0);
                    linearGradientBrush.SpreadMethod = GradientSpreadMethod.Repeat;
                    linearGradientBrush.EndPoint = new System.Windows.Point(1, 1);
                    linearGradientBrush.Opacity = 1;
                    linearGradientBrush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF776464"), 1));
                    linearGradientBrush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF47899B"), 0.25));

                    // Only the first brush becomes the window background. The stops at indexes 0
                    // and 1 are animated over half a second, and those are always the two stops
                    // added on the first flash.
                    this.LayoutRoot.Background = this.linearGradientBrush;

                    linearGradientBrush2.StartPoint = new System.Windows.Point(0, 0);
                    linearGradientBrush2.SpreadMethod = GradientSpreadMethod.Repeat;
                    linearGradientBrush2.EndPoint = new System.Windows.Point(1, 1);
                    linearGradientBrush2.Opacity = 1;
                    linearGradientBrush2.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF47899B"), 1));
                    linearGradientBrush2.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF776464"), 0.15));
                    DoubleAnimation gradientAnimation = new DoubleAnimation();
                    gradientAnimation.From = 0;
                    gradientAnimation.To = 1;
                    gradientAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.5));


                    linearGradientBrush.GradientStops[0].BeginAnimation(GradientStop.OffsetProperty, gradientAnimation);
                    linearGradientBrush.GradientStops[1].BeginAnimation(GradientStop.OffsetProperty, gradientAnimation);

                    DoubleAnimation gradientAnimation2 = new DoubleAnimation();
                    gradientAnimation2.From = 0.25;
                    gradientAnimation2.To = 0.15;
                    gradientAnimation2.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                    linearGradientBrush2.GradientStops[0].BeginAnimation(GradientStop.OffsetProperty, gradientAnimation2);
                    linearGradientBrush2.GradientStops[1].BeginAnimation(GradientStop.OffsetProperty, gradientAnimation2);

                    gradientAnimation.AutoReverse = false;
                    gradientAnimation.RepeatBehavior = new RepeatBehavior(0);

                    gradientAnimation2.AutoReverse = false;
                    gradientAnimation2.RepeatBehavior = new RepeatBehavior(0);


                }
            }
        }
    }
}
