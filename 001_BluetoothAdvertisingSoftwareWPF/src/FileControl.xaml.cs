using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace BluetoothAdvertisingSoftwareWPF
{
    /// <summary>
    /// One file in the list of things to send.
    /// </summary>
    public partial class FileControl : UserControl
    {
        public delegate void DeleteDelegate(FileControl fileControl);
        public event DeleteDelegate Delete;

        private string filename;
        public string Filename
        {
            get { return filename; }
        }

        public FileControl(string filename)
        {
            InitializeComponent();
            this.filename = filename;
            tbName.Text = Path.GetFileName(filename);
            ToolTip = filename;
        }

        /// <summary>
        /// As a saved configuration describes a file; every file is sent all the time, so the
        /// schedule is not used.
        /// </summary>
        public FileControl(string filename, bool sendAllTime, DateTime? startTime, DateTime? endTime)
            : this(filename)
        {
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (Delete != null)
                Delete(this);
        }
    }
}
