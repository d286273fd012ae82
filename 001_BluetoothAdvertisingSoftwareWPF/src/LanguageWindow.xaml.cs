/*
 * Lets the user choose a language from a combo box: the first selection change stores a language
 * code in the application settings, clears the first-start flag, saves the settings and closes the
 * window.
 */
using System.Windows;
using System.Windows.Controls;

namespace BluetoothAdvertisingSoftwareWPF
{
    /// <summary>
    /// Interaktionslogik für LanguageWindow.xaml
    /// </summary>
    public partial class LanguageWindow : Window
    {
        public LanguageWindow()
        {
            InitializeComponent();
        }

        private void cbLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each index maps to a fixed code, so the combo box items must stay in this order; an
            // index outside 0 to 8, such as -1 for no selection, leaves the stored language
            // unchanged.
            switch(cbLanguage.SelectedIndex)
            {
                case 0:
                    Properties.Settings.Default.Language = "en";
                    break;
                case 1:
                    Properties.Settings.Default.Language = "de";
                    break;
                case 2:
                    Properties.Settings.Default.Language = "ru";
                    break;
                case 3:
                    Properties.Settings.Default.Language = "es";
                    break;
                case 4:
                    Properties.Settings.Default.Language = "pl";
                    break;
                case 5:
                    Properties.Settings.Default.Language = "it";
                    break;
                case 6:
                    Properties.Settings.Default.Language = "sw";
                    break;
                case 7:
                    Properties.Settings.Default.Language = "ar";
                    break;
                case 8:
                    Properties.Settings.Default.Language = "zh-cn";
                    break;

            }
            // This runs for every index, including unmatched ones, so the first-start flag is
            // cleared even when no language was set.
            Properties.Settings.Default.FirstStart = false;
            Properties.Settings.Default.Save();
            // Closing here means the window only ever takes one selection.
            this.Close();
        }
    }
}
