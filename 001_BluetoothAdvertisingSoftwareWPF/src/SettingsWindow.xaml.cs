/*
 * A dialog that loads the user settings for sounds, automatic discovery, starting with Windows and
 * language into its controls. On OK it writes them back, saves them, applies the startup choice,
 * notifies SettingsChanged subscribers and closes. Languages are stored as codes and shown as
 * combo box positions.
 */
using BluetoothAdvertisingSoftwareWPF.Properties;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class SettingsWindow
    {
        public delegate void SettingsChangedDelegate();

        public SettingsWindow()
        {
            InitializeComponent();

            //Start Values
            chkEnableSounds.IsChecked = Settings.Default.EnableSounds;

            chkDiscoverAuto.IsChecked = Settings.Default.DiscoverAutomatically;

            chkStartWithWindows.IsChecked = Settings.Default.AutoStartup;

            // The code-to-index table here and the index-to-code table in btnOK_Click must list
            // the codes in the same order, matching the item order of cbLanguage. For example,
            // "ru" selects index 2, and index 2 is saved back as "ru". An unknown code leaves the
            // selection unchanged.
            switch (Settings.Default.Language)
            {
                case "en": cbLanguage.SelectedIndex = 0; break;
                case "de": cbLanguage.SelectedIndex = 1; break;
                case "ru": cbLanguage.SelectedIndex = 2; break;
                case "es": cbLanguage.SelectedIndex = 3; break;
                case "pl": cbLanguage.SelectedIndex = 4; break;
                case "it": cbLanguage.SelectedIndex = 5; break;
                case "sw": cbLanguage.SelectedIndex = 6; break;
                case "ar": cbLanguage.SelectedIndex = 7; break;
                case "zh-cn": cbLanguage.SelectedIndex = 8; break;
                default:
                    break;
            }
        }

        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // IsChecked.Value assumes each check box is two-state; a null value would throw.
            BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.EnableSounds = chkEnableSounds.IsChecked.Value;
            BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.DiscoverAutomatically = chkDiscoverAuto.IsChecked.Value;
            BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.AutoStartup = chkStartWithWindows.IsChecked.Value;

            switch (cbLanguage.SelectedIndex)
            {
                case 0: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "en"; break;
                case 1: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "de"; break;
                case 2: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "ru"; break;
                case 3: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "es"; break;
                case 4: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "pl"; break;
                case 5: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "it"; break;
                case 6: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "sw"; break;
                case 7: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "ar"; break;
                case 8: BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language = "zh-cn"; break;
                // With no selection, the index is -1, so the stored language is left as it was.
                default:
                    break;
            }
            // The in-memory settings are already updated above; Save persists them before the
            // startup entry is changed and listeners are told.
            BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Save();
            // Uses the saved value, so the startup entry follows what was just stored.
            BluetoothAdvertisingSoftwareWPF.Core.Utils.SetAutoStartup(Settings.Default.AutoStartup);
            if(SettingsChanged!=null)
                SettingsChanged();
            Close();
        }

        public event SettingsChangedDelegate SettingsChanged;
    }
}
