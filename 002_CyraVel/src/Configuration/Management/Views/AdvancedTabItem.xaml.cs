/*
 * Lets the user edit three session variable numbers held in CyraVelConfiguration. The
 * parameterless constructor fills the text boxes from the stored values. The save handler parses
 * all three, rejects any pair of equal values, writes them back and saves the configuration. The
 * hosting window is kept in a field that a constructor or the ConfigurationView property sets.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views
{
    public partial class AdvancedTabItem : UserControl
    {
        public AdvancedTabItem()
        {
            InitializeComponent();

            // Values are shown in the current culture, and int.TryParse in the save handler also
            // reads the current culture, so a stored value reads back the same.
            StoreAndForwardTextBox.Text = CyraVelConfiguration.StoreAndForwardVariable.ToString(CultureInfo.CurrentCulture);
            CreditCardTextBox.Text = CyraVelConfiguration.CreditCardVariable.ToString(CultureInfo.CurrentCulture);
            SignatureInformationTextBox.Text = CyraVelConfiguration.SignatureVariable.ToString(CultureInfo.CurrentCulture);
        }
        private ConfigurationView _configurationView;

        public AdvancedTabItem(ConfigurationView configurationView)
        {
            InitializeComponent();

            _configurationView = configurationView;

            StoreAndForwardTextBox.Text = "";
        }

        /// <summary>
        /// Saves the three session variable numbers, each a number and none the same as another.
        /// </summary>
        private void Btn_SaveVariables(object sender, RoutedEventArgs e)
        {
            int storeAndForward, creditCard, signature;
            // All three must parse as whole numbers, and nothing is saved otherwise. The ||
            // short-circuits, so parsing stops at the first bad box; for example, 'abc' in the
            // first box shows the warning without the other two boxes being read.
            if (!int.TryParse(StoreAndForwardTextBox.Text, out storeAndForward) || !int.TryParse(CreditCardTextBox.Text, out creditCard) || !int.TryParse(SignatureInformationTextBox.Text, out signature))
            {
                MessageBox.Show(Properties.Resources.InvalidSessionVariableValueWarningText);
                return;
            }
            // Every pair is compared, so any two equal values block the save; for example, 5, 7, 5
            // fails on the first-and-third check. The texts are parsed again here, which cannot
            // throw because all three passed TryParse above.
            if (CompareSessionVariables(StoreAndForwardTextBox.Text, CreditCardTextBox.Text) == 0 || CompareSessionVariables(StoreAndForwardTextBox.Text, SignatureInformationTextBox.Text) == 0 || CompareSessionVariables(CreditCardTextBox.Text, SignatureInformationTextBox.Text) == 0)
            {
                MessageBox.Show(Properties.Resources.UniqueSessionVariableWarningText);
                return;
            }

            // Values reach the settings only after both checks pass, and the result of
            // SaveConfiguration picks the success or failure message.
            CyraVelConfiguration.StoreAndForwardVariable = storeAndForward;
            CyraVelConfiguration.CreditCardVariable = creditCard;
            CyraVelConfiguration.SignatureVariable = signature;
            MessageBox.Show(CyraVelConfiguration.SaveConfiguration()
                ? Properties.Resources.SuccessfulSessionVariableSaveInformationText
                : Properties.Resources.ConfigurationSaveFailWarningText);
        }

        private void Btn_Test(object sender, RoutedEventArgs e)
        {
            return;
        }

        private void ExportConfiguration()
        {
        }

        /// <summary>
        /// Compares two session variable numbers: 0 when they are the same number.
        /// </summary>
        private int CompareSessionVariables(string first, string second)
        {
            // Callers only test for zero. Parsing allows leading and trailing white space, so ' 5'
            // and '5' both give 5 and count as the same number.
            return int.Parse(first).CompareTo(int.Parse(second));
        }
        
        /// <summary>
        /// The window hands itself to this tab here after the XAML creates it, which replaces
        /// whatever a constructor stored.
        /// </summary>
        public ConfigurationView ConfigurationView    {
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get    {
                return _configurationView;
            }
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
            {
                _configurationView = value;
            }
        }
    }
}
