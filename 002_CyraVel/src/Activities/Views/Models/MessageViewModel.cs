/*
 * Holds the bindable state of a message prompt: caption, message text, an optional amount line and
 * timer line, a password field, and accept and cancel buttons whose text, size and color are kept
 * as strings. Each settable property stores its field and then raises PropertyChanged with its own
 * name, so a bound view refreshes at once. The timer text can change only through a private helper
 * that writes the field and raises the event itself. The amount line's visibility is derived from
 * its text by a similar helper. AllowOverTender and Result are auto-properties that raise no
 * event, so a bound view sees only the value they had when it bound.
 */
using CyraVel.Activities.Support.Enums.Views;
using System.ComponentModel;
using System.Windows;

namespace CyraVel.Activities.Views.Models
{
    public class MessageViewModel : INotifyPropertyChanged
    {
        private string _caption;
        private string _timerText;
        /// <summary>
        /// Visibility fields start at the enum's zero value, Visible, until a setter or helper
        /// changes them.
        /// </summary>
        private System.Windows.Visibility _amountTextVisibility;
        private System.Windows.Visibility _timerTextVisibility;
        private string _amountText;
        private string _message;
        private System.Windows.Visibility _passwordVisibility;
        /// <summary>
        /// The nullable flags start as null, not false.
        /// </summary>
        private bool? _passwordEnabled;
        private bool? _acceptButtonEnabled;
        private System.Windows.Visibility _acceptButtonVisibility;
        private string _acceptButtonText;
        private System.Windows.Visibility _cancelButtonVisibility;
        private string _cancelButtonText;
        private string _cancelButtonHeight;
        private string _cancelButtonWidth;
        private string _cancelButtonColor;
        private string _acceptButtonHeight;
        private string _acceptButtonWidth;
        private string _acceptButtonColor;
        /// <summary>
        /// The only field with a non-default starting value: a password is required unless a caller
        /// clears this.
        /// </summary>
        private bool _requirePassword = true;
        private MessageViewButtons _buttons;
        private MessageViewIcon _icon;
        private int _closeAfterElapsedSeconds;
        /// <summary>
        /// Setting Amount does not update AmountText, so the displayed amount text must be set
        /// separately.
        /// </summary>
        private decimal _amount;

        public string Caption
        {
            get { return this._caption; }
            set { this._caption = value; this.PropertyRaised("Caption"); }
        }

        /// <summary>
        /// With no setter, only UpdateTimerVisibilityAndTimerText changes this value. That helper
        /// must raise TimerText by hand, because it writes the field directly and so skips
        /// notification.
        /// </summary>
        public string TimerText
        {
            get { return this._timerText; }
        }

        public string AmountText
        {
            get { return this._amountText; }
            set { this._amountText = value; this.PropertyRaised("AmountText"); }
        }

        public System.Windows.Visibility AmountTextVisibility
        {
            get { return this._amountTextVisibility; }
            set { this._amountTextVisibility = value; this.PropertyRaised("AmountTextVisibility"); }
        }

        public System.Windows.Visibility TimerTextVisibility
        {
            get { return this._timerTextVisibility; }
            set { this._timerTextVisibility = value; this.PropertyRaised("TimerTextVisibility"); }
        }

        public string Message
        {
            get { return this._message; }
            set { this._message = value; this.PropertyRaised("Message"); }
        }

        public System.Windows.Visibility PasswordVisibility
        {
            get { return this._passwordVisibility; }
            set { this._passwordVisibility = value; this.PropertyRaised("PasswordVisibility"); }
        }

        public bool? PasswordEnabled
        {
            get { return this._passwordEnabled; }
            set { this._passwordEnabled = value; this.PropertyRaised("PasswordEnabled"); }
        }

        public bool? AcceptButtonEnabled
        {
            get { return this._acceptButtonEnabled; }
            set { this._acceptButtonEnabled = value; this.PropertyRaised("AcceptButtonEnabled"); }
        }

        public System.Windows.Visibility AcceptButtonVisibility
        {
            get { return this._acceptButtonVisibility; }
            set { this._acceptButtonVisibility = value; this.PropertyRaised("AcceptButtonVisibility"); }
        }

        public string AcceptButtonText
        {
            get { return this._acceptButtonText; }
            set { this._acceptButtonText = value; this.PropertyRaised("AcceptButtonText"); }
        }

        public System.Windows.Visibility CancelButtonVisibility
        {
            get { return this._cancelButtonVisibility; }
            set { this._cancelButtonVisibility = value; this.PropertyRaised("CancelButtonVisibility"); }
        }

        public string CancelButtonText
        {
            get { return this._cancelButtonText; }
            set { this._cancelButtonText = value; this.PropertyRaised("CancelButtonText"); }
        }

        /// <summary>
        /// Sizes and colors are plain strings that are handed to the view as given; nothing here
        /// parses or checks them.
        /// </summary>
        public string CancelButtonHeight
        {
            get { return this._cancelButtonHeight; }
            set { this._cancelButtonHeight = value; this.PropertyRaised("CancelButtonHeight"); }
        }

        public string CancelButtonWidth
        {
            get { return this._cancelButtonWidth; }
            set { this._cancelButtonWidth = value; this.PropertyRaised("CancelButtonWidth"); }
        }

        public string CancelButtonColor
        {
            get { return this._cancelButtonColor; }
            set { this._cancelButtonColor = value; this.PropertyRaised("CancelButtonColor"); }
        }

        public string AcceptButtonHeight
        {
            get { return this._acceptButtonHeight; }
            set { this._acceptButtonHeight = value; this.PropertyRaised("AcceptButtonHeight"); }
        }

        public string AcceptButtonWidth
        {
            get { return this._acceptButtonWidth; }
            set { this._acceptButtonWidth = value; this.PropertyRaised("AcceptButtonWidth"); }
        }

        public string AcceptButtonColor
        {
            get { return this._acceptButtonColor; }
            set { this._acceptButtonColor = value; this.PropertyRaised("AcceptButtonColor"); }
        }

        public bool RequirePassword
        {
            get { return this._requirePassword; }
            set { this._requirePassword = value; this.PropertyRaised("RequirePassword"); }
        }

        public MessageViewButtons Buttons
        {
            get { return this._buttons; }
            set { this._buttons = value; this.PropertyRaised("Buttons"); }
        }

        public MessageViewIcon Icon
        {
            get { return this._icon; }
            set { this._icon = value; this.PropertyRaised("Icon"); }
        }

        /// <summary>
        /// Whole seconds. The message view does not read it; its countdown comes from the settings.
        /// </summary>
        public int CloseAfterElapsedSeconds
        {
            get { return this._closeAfterElapsedSeconds; }
            set { this._closeAfterElapsedSeconds = value; this.PropertyRaised("CloseAfterElapsedSeconds"); }
        }

        public decimal Amount
        {
            get { return this._amount; }
            set { this._amount = value; this.PropertyRaised("Amount"); }
        }

        /// <summary>
        /// True when the prompt offers to take more than the amount due, with a countdown.
        /// </summary>
        public bool AllowOverTender { get; set; }

        /// <summary>
        /// How the prompt was closed; None until the cashier answers.
        /// </summary>
        public MessageResult Result { get; set; }


        private void SetForegroundColor()
        {
        }

        /// <summary>
        /// Shows the amount line only when the text has non-whitespace content. For example, null,
        /// "" or "   " collapse it, while "12.50" makes it Visible. AmountText is set first, so the
        /// text notification goes out before the visibility notification.
        /// </summary>
        private void UpdateAmountVisibilityAndText(string text)
        {
            this.AmountText = text;
            this.AmountTextVisibility = (string.IsNullOrWhiteSpace(text)) ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Visibility is raised before the text. The text field is written directly because
        /// TimerText has no setter.
        /// </summary>
        private void UpdateTimerVisibilityAndTimerText(string text, Visibility vis)
        {
            this.TimerTextVisibility = vis;
            this._timerText = text;
            this.PropertyRaised("TimerText");
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The string must match the property name exactly. A misspelled name raises an event that
        /// no binding listens for, so the view silently keeps showing the old value.
        /// </summary>
        private void PropertyRaised(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Starts with every field at its default except RequirePassword; callers fill in the
        /// prompt through the setters afterwards.
        /// </summary>
        public MessageViewModel() { }
    }
}
