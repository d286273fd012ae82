/*
 * Shows a new-version notice pinned to the bottom-right of the work area, with its text set
 * through Info and an optional details link set through MoreInfoLink. The Update button raises the
 * Update event, opens the link unless the user already opened it, then closes; Skip just closes.
 */
namespace BluetoothAdvertisingSoftwareWPF
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Media.Animation;
    using System.Windows.Navigation;

    public partial class WindowUpdate
    {
        /// <summary>
        /// Set when the details link has been launched, so it is not opened a second time on
        /// Update.
        /// </summary>
        bool newFeaturesLinkOpened = false;
        public WindowUpdate()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.Manual;
            // Needs fixed Width and Height from XAML; e.g. work area right 1920 and Width 300 give
            // Left 1600, a 20-pixel margin.
            this.Left = SystemParameters.WorkArea.Right - this.Width - 20;
            this.Top = SystemParameters.WorkArea.Bottom - this.Height - 10;
        }
        public delegate void UpdateDelegate();
        
        public event UpdateDelegate Update;
        public string MoreInfoLink
        {
            get { return _moreInfoLink; }
            // Assigning the property applies the link right away, creating a Uri or hiding the
            // text.
            set { _moreInfoLink = value; SetMoreInfoLink(); }
        }
        string _moreInfoLink;
        public string Info
        {
            get { return tbNewVersion.Text; }
            set { tbNewVersion.Text = value; }
        }

        void SetMoreInfoLink()
        {
            if (!string.IsNullOrWhiteSpace(_moreInfoLink))
                hlMoreInfo.NavigateUri = new Uri(_moreInfoLink);
            else tbMoreInfo.Visibility = Visibility.Hidden;
        }

        void FadeClosing()
        {
            DoubleAnimation dblanimation;
            Storyboard storyboard = new Storyboard();
            // Fades opacity from 1 to 0 over 0.15 seconds; Completed then closes the window.
            dblanimation = new DoubleAnimation(1, 0, new Duration(TimeSpan.FromSeconds(0.15)));
            dblanimation.Completed += new EventHandler(OnFadeComplete);
            Storyboard.SetTargetName(dblanimation, this.Name);
            Storyboard.SetTargetProperty(dblanimation, new PropertyPath(UIElement.OpacityProperty));
            storyboard.Children.Add(dblanimation);
            storyboard.Begin(this);
        }
        void OnFadeComplete(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSkip_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // With no Update subscriber the click does nothing, so the window stays open.
            if (Update != null)
            {
                Update();
                OpenNewFeatures();
                Close();
            }
        }

        void OpenNewFeatures()
        {
            if (!newFeaturesLinkOpened && hlMoreInfo.NavigateUri != null)
            {
                Process.Start(hlMoreInfo.NavigateUri.ToString());
                newFeaturesLinkOpened = true;
            }
        }

        private void hlMoreInfo_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(hlMoreInfo.NavigateUri.ToString());
            newFeaturesLinkOpened = true;
        }
    }
}
