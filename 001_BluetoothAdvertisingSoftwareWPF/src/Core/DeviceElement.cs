/*
 * A plain mutable record of one send to a Bluetooth address. It holds the file name, element type,
 * start and finish timestamps and a status, each in a private field behind a get/set property that
 * does no checking.
 */
using System;
using InTheHand.Net;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    public class DeviceElement
    {
        BluetoothAddress address;
        string filename;
        ElementType type;
        /// <summary>
        /// Both timestamps read as DateTime.MinValue until assigned, and the status reads as the
        /// zero value of Status.
        /// </summary>
        DateTime dateSendStarting;
        DateTime dateSentOrFailure;
        Status status;

        public BluetoothAddress Address
        {
            get { return address; }
            set { address = value; }
        }
        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }
        public ElementType Type
        {
            get { return type; }
            set { type = value; }
        }
        public DateTime DateSendStarting
        {
            get { return dateSendStarting; }
            set { dateSendStarting = value; }
        }
        public DateTime DateSentOrFailure
        {
            get { return dateSentOrFailure; }
            set { dateSentOrFailure = value; }
        }
        public Status Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
