/*
 * Sends files and business cards to nearby Bluetooth devices and tracks which devices may receive
 * them. DiscoverDevices scans through BluetoothLibrary and reports whether a new address appeared.
 * It also starts one background thread per new address, which runs SendElements and passes each
 * unsent element to SendElement. Per-device history lives in App.Current.ThreadList under locker,
 * the element list is read under lockerElementList, and denyList, locked on itself, blocks devices
 * that refused, failed three times or were unticked through AllowDenyDevice. PrepareQueue and
 * SendFiles are an older queue-based route that records its attempts in deviceElementsSend
 * instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using BluetoothAdvertisingSoftwareWPF.Properties;
using BluetoothAdvertisingSoftwareCommonLibrary;
using  BluetoothAdvertisingSoftwareLibrary;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
	/// <summary>
	/// All state is static, so discovery, the UI and every device thread share the same history,
	/// deny list and counters.
	/// </summary>
	public class Actions
	{
		/// <summary>
		/// Devices that get nothing more. One address can hold several entries, one per DenyStatus,
		/// and any entry at all blocks sending and marks the device inactive.
		/// </summary>
		private static List<DenyDeviceElement> denyList = new List<DenyDeviceElement>();
		private static TimeSpan ts = new TimeSpan(1, 0, 0);
		
		/// <summary>
		/// History of the obsolete queue route: one DeviceElement per attempt, which PrepareQueue
		/// and SendFiles read to find what was sent or failed.
		/// </summary>
		private static List<DeviceElement> deviceElementsSend = new List<DeviceElement>();

		public static List<DeviceElement> DeviceElementsSend {
			get { return deviceElementsSend; }
		}

		/// <summary>
		/// Result of the latest scan; deviceListPrev holds the scan before it for the change check
		/// in DiscoverDevices.
		/// </summary>
		private static List<BluetoothDeviceInfo> deviceList;
		private static List<BluetoothDeviceInfo> deviceListPrev;

		/// <summary>
		/// locker guards App.Current.ThreadList, the per-address history shared by discovery and
		/// all device threads; lockerElementList guards reads of App.Current.ElementList.
		/// </summary>
		private static object locker = new object();
		private static object lockerElementList = new object();

		private static BluetoothLibrary library = new BluetoothLibrary();

		/// <summary>
		/// Running totals of outcomes. SendElement changes them with Interlocked because several
		/// device threads can finish at the same time.
		/// </summary>
		private static int successful = 0;
		private static int failed = 0;
		private static int rejected = 0;

		public static SortedDictionary<Thread, List<SendingElement>> threadList = new SortedDictionary<Thread, List<SendingElement>>();

		/// <summary>
		/// Each event gets a formatted, localized message, and its handlers run on the thread that
		/// did the send, which for SendElement is a device's background thread.
		/// </summary>
		public delegate void FileFailedDelegate(string txt);
		public static event FileFailedDelegate FileFailed;

		public delegate void FileSuccessDelegate(string txt);
		public static event FileSuccessDelegate FileSuccess;

		public delegate void FileRejectedDelegate(string txt);
		public static event FileRejectedDelegate FileRejected;


		public static int CountBluetoothRadios()
		{
			return library.CountBluetoothRadios();
		}


		public static void BluetoothModeConnectable()
		{
			library.BluetoothModeConnectable();
		}


		public static string GetRadioInfo()
		{
			return library.GetRadioInfo();
		}


		/// <summary>
		/// Builds one queue item per allowed device and element that has no Sent record in
		/// deviceElementsSend. Priority follows the number of Failed records for that pair: none
		/// gives 1000, one gives 2000, two gives 10000, and any other count keeps 1000. Devices
		/// with any deny entry are left out, and the result is empty before the first scan.
		/// </summary>
		[Obsolete]
		public static List<DeviceFileQueueElement> PrepareQueue(List<string> filenames, List<VCard> vcards)
		{
			List<DeviceFileQueueElement> result = new List<DeviceFileQueueElement>();

			if (deviceList != null)
			{
				// Works on a copy of the current scan.
				List<BluetoothDeviceInfo> tmpList = deviceList.ToList();
				List<BluetoothDeviceInfo> newDeviceList = new List<BluetoothDeviceInfo>();

				foreach (BluetoothDeviceInfo i in tmpList)
				{
					if (denyList.Where(x => x.Device.DeviceAddress == i.DeviceAddress).Count() == 0)
					{
						newDeviceList.Add(i);
					}
				}

				if (filenames != null && filenames.Count > 0)
				{
					foreach (BluetoothDeviceInfo device in newDeviceList)
					{
						foreach (string filename in filenames)
						{
							var filterList = deviceElementsSend.Where(p => p.Address == device.DeviceAddress && p.Filename == filename && p.Type == ElementType.File);

							// if there is no file that was send
							if (filterList.Where(p => p.Status == Status.Sent).Count() == 0)
							{
								DeviceFileQueueElement element = new DeviceFileQueueElement()
								{
									Device = device,
									Filename = filename,
									Priority = 1000,
									Type = ElementType.File
								};

								var c = filterList.Where(p => p.Status == Status.Failed).Count();

								if (c == 1)
									element.Priority = 2000;
								else if (c == 2)
									element.Priority = 10000;

								result.Add(element);
							}
						}
					}
				}

				// Business cards are matched by their Name, which the history keeps in its
				// Filename field.
				if (vcards != null && vcards.Count > 0)
				{
					foreach (BluetoothDeviceInfo device in newDeviceList)
					{
						foreach (VCard vcard in vcards)
						{
							var filterList = deviceElementsSend.Where(p => p.Address == device.DeviceAddress && p.Filename == vcard.Name && p.Type == ElementType.VCard);

							// if there is no file that was send
							if (filterList.Where(p => p.Status == Status.Sent).Count() == 0)
							{
								DeviceFileQueueElement element = new DeviceFileQueueElement()
								{
									Device = device,
									Priority = 1000,
									Type = ElementType.VCard,
									VCard = vcard
								};

								var c = filterList.Where(p => p.Status == Status.Failed).Count();

								if (c == 1)
									element.Priority = 2000;
								else if (c == 2)
									element.Priority = 10000;

								result.Add(element);
							}
						}
					}
				}
			}

			return result;
		}


		/// <summary>
		/// Takes the head of the queue until it is empty and re-sorts with
		/// DeviceFileQueueElementComparer after each item, so the priorities from PrepareQueue
		/// decide the order. A refusal denies the device and drops all its items. A failure drops
		/// only the head until the device has three Failed records, then denies it and drops all
		/// its items.
		/// </summary>
		[Obsolete]
		public static void SendFiles(List<DeviceFileQueueElement> queue)
		{
			for (; queue != null && queue.Count > 0; )
			{
				bool transmissionError = false;

				DeviceFileQueueElement item = queue.First();

				string msg = String.Empty;

				DeviceElement d = new DeviceElement()
				{
					Address = item.Device.DeviceAddress,
					DateSendStarting = DateTime.Now,
					Status = Status.Sending,
					Type = item.Type
				};

				try
				{
					// The record goes in before the send with status Sending and is updated in
					// place by whichever outcome follows.
					deviceElementsSend.Add(d);

					if (item.Type == ElementType.File)
					{
						d.Filename = item.Filename;

						try
						{
							// A failure here is ignored; the range check that follows decides
							// whether to go on.
							library.EnableObexObjectPush(item.Device);
						}
						catch
						{
						}

						if (!library.IsDeviceInRange(item.Device))
						{
							// Out of range means "try later": the record is taken out again and the
							// item leaves the queue, so the next PrepareQueue puts it back.
							deviceElementsSend.Remove(d);
							queue.RemoveAt(0);
							continue;
						}

						library.SendFile(item.Device.DeviceAddress, item.Filename);
						msg = String.Format(Properties.Resources.SentFileToRecipientAt, Path.GetFileName(d.Filename), item.Device.DeviceName, Utils.TimeNow());
					}

					if (item.Type == ElementType.VCard)
					{
						d.Filename = item.VCard.Name;

						library.SendVCard(item.Device.DeviceAddress, item.VCard);
						msg = String.Format(Properties.Resources.SentVCardToRecipientAt, Path.GetFileName(d.Filename), item.Device.DeviceName, Utils.TimeNow());
					}

					d.Status = Status.Sent;
					d.DateSentOrFailure = DateTime.Now;

					successful++;

					if (FileSuccess != null)
						FileSuccess(msg);

					queue.RemoveAt(0);
				}
				catch (BadRequestException)
				{
					d.Status = Status.Rejected;
					d.DateSentOrFailure = DateTime.Now;

					rejected++;

					if (item.Type == ElementType.File)
						msg = String.Format(Properties.Resources.RefusedFile, Path.GetFileName(d.Filename), item.Device.DeviceName, Utils.TimeNow());

					if (item.Type == ElementType.VCard)
						msg = String.Format(Properties.Resources.RefusedVCard, Path.GetFileName(d.Filename), item.Device.DeviceName, Utils.TimeNow());

					if (FileRejected != null)
						FileRejected(msg);

					if (denyList.Where(x => x.Device.DeviceAddress == d.Address && x.Status == DenyStatus.RejectedByOwner).Count() == 0)
					{
						denyList.Add(new DenyDeviceElement()
						{
							Device = item.Device,
							Status = DenyStatus.RejectedByOwner
						});

						// Items are matched by reference to the same BluetoothDeviceInfo, the one
						// from the scan the queue was built from.
						queue.RemoveAll(p => p.Device == item.Device);
					}
				}
				catch (RequestTimeoutException)
				{
					d.Status = Status.Failed;
					d.DateSentOrFailure = DateTime.Now;

					failed++;

					if (item.Type == ElementType.File)
						msg = String.Format(Properties.Resources.RefusedFile, Path.GetFileName(d.Filename), item.Device.DeviceName, Utils.TimeNow());

					if (item.Type == ElementType.VCard)
						msg = String.Format(Properties.Resources.RefusedVCard, Path.GetFileName(d.Filename), item.Device.DeviceName, Utils.TimeNow());

					if (FileFailed != null)
						FileFailed(msg);

					transmissionError = true;
				}
				catch (Exception)
				{
					d.Status = Status.Failed;
					d.DateSentOrFailure = DateTime.Now;

					failed++;

					if (item.Type == ElementType.File)
						msg = String.Format(Properties.Resources.RefusedFile, Path.GetFileName(d.Filename), item.Device.DeviceName, Utils.TimeNow());

					if (item.Type == ElementType.VCard)
						msg = String.Format(Properties.Resources.RefusedVCard, Path.GetFileName(d.Filename), item.Device.DeviceName, Utils.TimeNow());

					if (FileFailed != null)
						FileFailed(msg);

					transmissionError = true;
				}

				if (transmissionError)
				{
					// Counts Failed records for the address over all elements, including the one
					// just set. Example: two earlier failures plus this one give 3, which denies
					// the device.
					var c = deviceElementsSend.Where(i => i.Address == d.Address && i.Status == Status.Failed).Count();

					if (c >= 3)
					{
						if (denyList.Where(i => i.Device.DeviceAddress == d.Address && i.Status == DenyStatus.Failed).Count() == 0)
						{
							denyList.Add(new DenyDeviceElement()
							{
								Device = item.Device,
								Status = DenyStatus.Failed
							});

							queue.RemoveAll(p => p.Device == item.Device);
						}
					}
					else
					{
						queue.RemoveAt(0);
					}
				}

				if (queue != null && queue.Count > 0)
				{
					queue.Sort(new DeviceFileQueueElementComparer());
				}
			}
		}


		/// <summary>
		/// Returns true when every address in the new scan was also in the previous one, compared
		/// by Sap and Nap. An address that only dropped out, or an empty new scan, leaves the
		/// result true.
		/// </summary>
		private static bool IsDeviceListTheSame()
		{
			bool result = true;

			foreach (BluetoothDeviceInfo item in deviceList)
			{
				IEnumerable<BluetoothDeviceInfo> inPreviousList = from i in deviceListPrev
														where i.DeviceAddress.Sap == item.DeviceAddress.Sap &&
														i.DeviceAddress.Nap == item.DeviceAddress.Nap
														select i;

				if (inPreviousList.FirstOrDefault() == null)
				{
					result = false;
					break;
				}
			}

			return result;
		}


		/// <summary>
		/// Scans, builds one DeviceInfo per found device and starts a sender thread for each
		/// address that has no ThreadList entry yet. update is true on the first scan and whenever
		/// an address appears that the previous scan lacked.
		/// </summary>
		public static List<DeviceInfo> DiscoverDevices(out bool update)
		{
			update = false;
			List<DeviceInfo> list = new List<DeviceInfo>();

			deviceList = library.DiscoverDevices();

			// update on other devices
			if (deviceListPrev == null || !IsDeviceListTheSame())
			{
				update = true;
			}

			deviceListPrev = deviceList;

			KeyValuePair<string, List<SendingElement>>[] tmp;
			
			lock (locker)
			{
				// A snapshot taken under the lock; the new-address check below reads it without
				// holding the lock.
				tmp = App.Current.ThreadList.ToArray();
			}

			foreach (BluetoothDeviceInfo item in deviceList)
				{
					DeviceInfo d = new DeviceInfo();
						d.Device = item;
						lock (denyList)
						{
							// IsActive is false for any deny entry, whatever its status.
							d.IsActive = ((from a in denyList
							               where a.Device.DeviceAddress.Sap == item.DeviceAddress.Sap &&
							                a.Device.DeviceAddress.Nap == item.DeviceAddress.Nap
							               select a).FirstOrDefault() == null);
						}
						list.Add(d);
				

						// ThreadList keys are address strings, the same key that SendElements and
						// SendElement look up and that becomes the thread name.
						if (tmp.Where(i => i.Key == item.DeviceAddress.ToString()).Count() == 0)
						{
							Thread thread = new Thread(new ThreadStart(delegate()
						    {
						        SendElements(item);
						    }));
						
						    // The thread starts before its ThreadList entry is added. SendElements
						    // sees a null list until then and sends nothing on that pass. Its loop
						    // never ends, so it runs in the background and ends with the program.
						    thread.IsBackground = true;
						    thread.Start();
						    thread.Name = item.DeviceAddress.ToString();

						    lock (locker)
						    {
						        App.Current.ThreadList.Add(thread.Name, new List<SendingElement>());
						    }
						}
				}

			return list;
		}

		/// <summary>
		/// Per-device loop that never returns. Every 2 seconds it reads this device's sent history
		/// and the current element list, and, while discovery is on and the device is not denied,
		/// sends each element that has not already been sent.
		/// Matching goes by file name for files and by name, phone, website and email for business
		/// cards.
		/// </summary>
		public static void SendElements(BluetoothDeviceInfo device)
		{
			App.Current.SetCulture();

			for (; ; )
			{
				SendingElement[] list = null;

				lock (locker)
				{
					// The device's history is copied to an array so it can be read after the lock
					// is released.
					var result = App.Current.ThreadList
						.Where(i => i.Key == device.DeviceAddress.ToString())
						.Select(i => i.Value).FirstOrDefault();

					if (result != null)
						list = result.ToArray();
				}

				ISendElement[] elementList;

				lock (lockerElementList)
				{
					elementList = App.Current.ElementList.ToArray();
				}

				foreach (ISendElement item in elementList)
				{
					bool toSend = true;

					// With no ThreadList entry yet, the whole pass sends nothing.
					if (list != null)
					{
						// Any record of the element counts, whatever its Status, so a failed or
						// refused element is not sent again. Only the out-of-range path in
						// SendElement removes its record, which lets it be retried.
						List<SendingElement> filesList = list.Where(p => p.Type == ElementType.File).ToList();
						List<SendingElement> businessCardList = list.Where(p => p.Type == ElementType.VCard).ToList();

						if (item is FileElement)
						{
							if (App.Current.SendFilesEnabled)
							{
								foreach (SendingElement s in filesList)
								{
									if (((FileElement)s.SendElement).Filename == ((FileElement)item).Filename)
									{
										toSend = false;
										break;
									}
								}
							}
							else
							{
								toSend = false;
							}
						}

						if (item is VCardElement)
						{
							if (App.Current.SendBusinessCardEnabled)
							{
								foreach (SendingElement s in businessCardList)
								{
									// Business cards match only when name, phone, website and
									// email are all equal, so changing any one of them makes a new
									// card that is sent again.
									if (((VCardElement)s.SendElement).VCard.Name == ((VCardElement)item).VCard.Name &&
											((VCardElement)s.SendElement).VCard.Phone == ((VCardElement)item).VCard.Phone &&
											((VCardElement)s.SendElement).VCard.Website == ((VCardElement)item).VCard.Website &&
											((VCardElement)s.SendElement).VCard.Email == ((VCardElement)item).VCard.Email)
									{
										toSend = false;
										break;
									}
								}
							}
							else
							{
								toSend = false;
							}
						}

						// A device with any deny entry (unticked by the user, refused by its owner or
						// failed three times) gets nothing new. It is looked up before each element,
						// so nothing follows a refusal or a third failure in the same pass.
						bool denied;
						lock (denyList)
						{
							denied = denyList.Where(x => x.Device.DeviceAddress == device.DeviceAddress).Count() > 0;
						}

						// Nothing is sent while discovery is switched off.
						if (toSend && !denied && App.Current.Sending)
						{
								SendElement(item, device);
						}
					}
				}

				// The pass repeats every 2 seconds, so a newly added element or a lifted deny
				// reaches the device on the next pass.
				Thread.Sleep(2000);
			}
		}

		/// <summary>
		/// Sends one element to one device on the calling thread and records the outcome in that
		/// device's ThreadList history. A refusal adds a RejectedByOwner deny entry. Timeouts and
		/// other errors count as Failed, and the third Failed record for the device adds a Failed
		/// deny entry. Refusals do not count toward the three failures.
		/// </summary>
		public static void SendElement(ISendElement element, BluetoothDeviceInfo device)
		{
			bool transmissionError = false;

			string msg = String.Empty;

			ElementType type = ElementType.File;

			if (element is FileElement)
				type = ElementType.File;

			if (element is VCardElement)
				type = ElementType.VCard;

			SendingElement d = new SendingElement()
			{
				Address = device.DeviceAddress,
				DateSendStarting = DateTime.Now,
				Status = Status.Sending,
				Type = type,
				SendElement = element
			};

			try
			{
				// The record is added as Sending before the send, so it already blocks a resend.
				// Its Status is later set on the same object, which updates the history entry too.
				lock (locker)
				{
					App.Current.ThreadList
						.Where(p => p.Key == device.DeviceAddress.ToString())
						.FirstOrDefault()
						.Value.Add(d);
				}

				if (type == ElementType.File)
				{
					FileElement fe = (FileElement)element;

					try
					{
						// A failure here is ignored; the range check below decides whether to go
						// on.
						library.EnableObexObjectPush(device);
					}
					catch
					{
					}

					if (!library.IsDeviceInRange(device))
					{
						// Out of range means "try later": the record is taken out again, so the
						// next pass of SendElements sends the element again. It is counted neither
						// as a success nor as a failure.
						lock (locker)
						{
							App.Current.ThreadList[device.DeviceAddress.ToString()].Remove(d);
						}
						return;
					}

					library.SendFile(device.DeviceAddress, fe.Filename);
					msg = String.Format(Properties.Resources.SentFileToRecipientAt, Path.GetFileName(fe.Filename), device.DeviceName, Utils.TimeNow());
				}

				// Business cards are sent without the range check.
				if (type == ElementType.VCard)
				{
					VCardElement vcardElement = (VCardElement)element;

					library.SendVCard(device.DeviceAddress, vcardElement.VCard);
					msg = String.Format(Properties.Resources.SentVCardToRecipientAt, Path.GetFileName(vcardElement.VCard.Name), device.DeviceName, Utils.TimeNow());
				}

				d.Status = Status.Sent;
				d.DateSentOrFailure = DateTime.Now;

				Interlocked.Increment(ref successful);

				if (FileSuccess != null)
					FileSuccess(msg);
			}
			catch (BadRequestException)
			{
				d.Status = Status.Rejected;
				d.DateSentOrFailure = DateTime.Now;

				Interlocked.Increment(ref rejected);

				if (type == ElementType.File)
					msg = String.Format(Properties.Resources.RefusedFile, Path.GetFileName(((FileElement)element).Filename), device.DeviceName, Utils.TimeNow());

				if (type == ElementType.VCard)
					msg = String.Format(Properties.Resources.RefusedVCard, Path.GetFileName(((VCardElement)element).VCard.Name), device.DeviceName, Utils.TimeNow());

				if (FileRejected != null)
					FileRejected(msg);

				// Only one RejectedByOwner entry is kept per address. The check runs inside the
				// lock on denyList, with the add.
				lock (denyList)
				{
					if (denyList.Where(x => x.Device.DeviceAddress == device.DeviceAddress && x.Status == DenyStatus.RejectedByOwner).Count() == 0)
					{
						denyList.Add(new DenyDeviceElement()
						{
							Device = device,
							Status = DenyStatus.RejectedByOwner
						});
					}
				}
			}
			catch (RequestTimeoutException)
			{
				d.Status = Status.Failed;
				d.DateSentOrFailure = DateTime.Now;

				Interlocked.Increment(ref failed);

				if (type == ElementType.File)
					msg = String.Format(Properties.Resources.RefusedFile, Path.GetFileName(((FileElement)element).Filename), device.DeviceName, Utils.TimeNow());

				if (type == ElementType.VCard)
					msg = String.Format(Properties.Resources.RefusedVCard, Path.GetFileName(((VCardElement)element).VCard.Name), device.DeviceName, Utils.TimeNow());

				if (FileFailed != null)
					FileFailed(msg);

				transmissionError = true;
			}
			catch (Exception)
			{
				d.Status = Status.Failed;
				d.DateSentOrFailure = DateTime.Now;

				Interlocked.Increment(ref failed);

				if (type == ElementType.File)
					msg = String.Format(Properties.Resources.RefusedFile, Path.GetFileName(((FileElement)element).Filename), device.DeviceName, Utils.TimeNow());

				if (type == ElementType.VCard)
					msg = String.Format(Properties.Resources.RefusedVCard, Path.GetFileName(((VCardElement)element).VCard.Name), device.DeviceName, Utils.TimeNow());

				if (FileFailed != null)
					FileFailed(msg);

				transmissionError = true;
			}

			if (transmissionError)
			{
				// Counts the device's failed attempts in its ThreadList history, where every attempt
				// is recorded.
				int c;
				lock (locker)
				{
					// The count includes d, which is already marked Failed. Example: one earlier
					// failed file and one failed card, then this failure, give c = 3 and a Failed
					// deny entry.
					c = App.Current.ThreadList[device.DeviceAddress.ToString()].Where(i => i.Status == Status.Failed).Count();
				}

				if (c >= 3)
				{
					lock (denyList)
					{
						if (denyList.Where(i => i.Device.DeviceAddress == d.Address && i.Status == DenyStatus.Failed).Count() == 0)
						{
							denyList.Add(new DenyDeviceElement()
							{
								Device = device,
								Status = DenyStatus.Failed
							});
						}
					}
				}
			}
		}

		/// <summary>
		/// isChecked true lifts only the DeniedByUser entry, so a device that was also refused by
		/// its owner or failed three times stays denied. isChecked false adds a DeniedByUser entry
		/// unless one exists, so repeated calls add no duplicates.
		/// </summary>
		public static void AllowDenyDevice(BluetoothAddress address, bool isChecked)
		{
			// The sending threads add to denyList too, so it is read and changed under its lock.
			lock (denyList)
			{
				DenyDeviceElement item = (from i in denyList
										  where i.Device.DeviceAddress.Sap == address.Sap &&
										  i.Device.DeviceAddress.Nap == address.Nap && i.Status == DenyStatus.DeniedByUser
										  select i).FirstOrDefault();

				if (isChecked)
				{
					if (item != null)
					{
						denyList.Remove(item);
					}
				}
				else
				{
					if (item == null)
					{
						// If the address is not in the latest scan, the entry gets a device info made
						// for the address, so later lookups by Device.DeviceAddress still work.
						BluetoothDeviceInfo d = (from i in deviceList
												 where i.DeviceAddress.Sap == address.Sap &&
												 i.DeviceAddress.Nap == address.Nap
												 select i).FirstOrDefault();

						denyList.Add(new DenyDeviceElement()
						{
							Device = d ?? new BluetoothDeviceInfo(address),
							Status = DenyStatus.DeniedByUser
						});
					}
				}
			}
		}
	}
}
