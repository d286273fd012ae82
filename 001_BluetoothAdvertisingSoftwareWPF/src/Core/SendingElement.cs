/*
 * A mutable record of one send to a Bluetooth address, laid out like DeviceElement except that it
 * carries an ISendElement instead of a file name. Each field sits behind a get/set property with
 * no checking.
 */
using System;
using BluetoothAdvertisingSoftwareCommonLibrary;
using InTheHand.Net;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    public class SendingElement
    {
        BluetoothAddress address;
        /// <summary>
        /// Null until assigned, and nothing here requires it to agree with Type.
        /// </summary>
        ISendElement sendElement;
        ElementType type;
        /// <summary>
        /// Both dates read as DateTime.MinValue until set.
        /// </summary>
        DateTime dateSendStarting;
        DateTime dateSentOrFailure;
        Status status;

        public BluetoothAddress Address
        {
            get { return address; }
            set { address = value; }
        }
        public ISendElement SendElement
        {
            get { return sendElement; }
            set { sendElement = value; }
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
