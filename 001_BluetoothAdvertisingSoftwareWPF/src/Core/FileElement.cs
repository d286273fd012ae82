/*
 * An ISendElement holding just a file name, which SaveToXML writes as a File element.
 */
using System;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    public class FileElement : ISendElement
    {
        private String filename;
        public String Filename
        {
            get { return filename; }
            set { filename = value; }
        }
    }
}
