using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows;
using BluetoothAdvertisingSoftwareWPF.Core;

namespace BluetoothAdvertisingSoftwareWPF
{
    /// <summary>
    /// Holds what the main window and the sending threads share: the files and cards to send, each
    /// device's sending history (keyed by its address string) and the send switches.
    /// </summary>
    public partial class App : Application
    {
        public static new App Current
        {
            get { return (App)Application.Current; }
        }

        private List<ISendElement> elementList = new List<ISendElement>();
        public List<ISendElement> ElementList
        {
            get { return elementList; }
        }

        private Dictionary<string, List<SendingElement>> threadList = new Dictionary<string, List<SendingElement>>();
        public Dictionary<string, List<SendingElement>> ThreadList
        {
            get { return threadList; }
        }

        public bool SendFilesEnabled { get; set; }
        public bool SendBusinessCardEnabled { get; set; }
        public bool Sending { get; set; }

        /// <summary>
        /// Applies the language from Settings as this thread's UI culture.
        /// </summary>
        public void SetCulture()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.Language);
        }
    }
}
