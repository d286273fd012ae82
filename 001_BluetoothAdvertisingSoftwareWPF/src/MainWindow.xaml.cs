/*
 * Runs the main window of a Bluetooth advertising tool. It keeps a list of files and business
 * cards to send, scans for nearby devices on a background thread and shows them, and counts the
 * successful, rejected and failed transfers that Actions events report. It also runs a seven-day
 * trial and activates a license key online on a second background thread. The constructor checks
 * the radio, wires the transfer events, evaluates the trial and finally loads the default
 * configuration, after which Window_Loaded may start discovery. In this file every edit of
 * App.Current.ElementList happens under lockerElementList, and spFileList mirrors that list with
 * one control per element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Threading;
using System.Diagnostics;
using System.Windows.Input;
using BluetoothAdvertisingSoftwareWPF.Core;
using BluetoothAdvertisingSoftwareCommonLibrary;
using BluetoothAdvertisingSoftwareWPF.BluetoothKey;


using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;

using System.Windows.Documents;
using Microsoft.Win32;
using System.Data;
using Hardcodet.Wpf.TaskbarNotification;
using System.Resources;
using System.Management;





namespace BluetoothAdvertisingSoftwareWPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Background thread running DiscoveryDevices; null until discovery is first started, and
        /// set back to null by Kill.
        /// </summary>
        Thread tDiscovery;
        /// <summary>
        /// Background thread running StartActivationF; a new one replaces it on each
        /// StartActivation call.
        /// </summary>
        Thread tLicenseActivation;



		/// <summary>
		/// Set in the constructor when seven days have passed since install without an activated
		/// key; StartListeningProcess refuses to start discovery while it is true.
		/// </summary>
		private bool isTrialExpired=false;
        private bool registered=false;

        /// <summary>
        /// Drives the CanExecute handlers of the Register, Buy Now and Get It Free commands. It is
        /// cleared when an activated key is found at startup or the license window closes, and set
        /// again whenever the activation loop gives up.
        /// </summary>
        private bool activeRegisterLink = true;
        /// <summary>
        /// True while discovery is meant to be running; only CommandDiscovery_Executed flips it.
        /// </summary>
        private bool listening = false;

		private bool firstStart = false;
        
        /// <summary>
        /// Guards App.Current.ElementList. Every lookup in this file copies the list to an array
        /// under the lock and then searches the copy outside it, so the lock is held only briefly.
        /// </summary>
        private static object lockerElementList = new object();
        /// <summary>
        /// Devices already announced, each paired with the time it was last seen in a scan that
        /// changed the list. UpdateDevicePanel reads it to announce a device again only after
        /// thirty minutes, and only the discovery thread touches it.
        /// </summary>
        private List<Pair<BluetoothDeviceInfo,DateTime>> foundDevicesLastTime = new List<Pair<BluetoothDeviceInfo, DateTime>>();

        /// <summary>
        /// Transfer outcome counters, raised with Interlocked by the Actions event handlers and
        /// shown in the three counter labels.
        /// </summary>
        private int successful = 0;
        private int failed = 0;
        private int rejected = 0;


        /// <summary>
        /// Trial days remaining, used for the label and the balloon text; it stays 7 until the
        /// constructor computes it.
        /// </summary>
        int daysLeftTrial = 7;
        /// <summary>
        /// Update manifest received by ShowUpdateDialog; it is kept here so that
        /// windowUpdate_Update can pass it to Updater.LaunchUpdater when the user accepts.
        /// </summary>
        XDocument doc = new XDocument();



        public MainWindow()                           
        {
			// FirstStart runs before SetCulture and InitializeComponent, so any dialog it shows
			// appears before the main window's controls are created.
			FirstStart();

			App.Current.SetCulture();

			// The update check runs on a pool thread so it does not hold up the constructor; its
			// callback, ShowUpdateDialog, moves itself onto the UI thread.
			ThreadPool.QueueUserWorkItem( w => Updater.CheckForUpdate( new Action<Version, Version, XDocument>( ShowUpdateDialog) ) );


			// Controls exist only after this call, and every step below that touches labels,
			// buttons or panels depends on it.
			InitializeComponent();



			try
			{
				// The file panel is still empty at this point, so this starts the Remove All
				// button disabled.
				EnableDisableRemoveAllButton();
			}
			catch(Exception ex)
			{
                ServiceTools.WriteToWebService("EnableDisableRemoveAllButton failed in ctor", ex, ErrorLevel.critical);
			}

			




			try
			{
				// Zero radios, and any exception while counting radios or wiring events, both lead
				// to BluetoothRadioNotFound, which shows the error dialog and closes the window.
				int cntRadios = Actions.CountBluetoothRadios();
				if (cntRadios == 0)
				{
					BluetoothRadioNotFound();
				}

				//Bluetooth mode connectable
				try
				{
					// A failure to make the radio connectable is ignored so that the event wiring
					// below still runs.
					Actions.BluetoothModeConnectable();
				}
				catch { }
				
				// Transfer outcomes arrive through these static events. The handlers use
				// Interlocked and the dispatcher-aware Update methods, so the events can be raised
				// from any thread.
				Actions.FileFailed += new Actions.FileFailedDelegate(act_FileFailed);
				Actions.FileRejected += new Actions.FileRejectedDelegate(act_FileRejected); 
				Actions.FileSuccess += new Actions.FileSuccessDelegate(act_FileSuccess);

				
			}
			catch
			{
				BluetoothRadioNotFound();
			}


            // Radio details are reported at debug level on every start, including a start where no
            // radio was found.
            ServiceTools.WriteToWebService(Actions.GetRadioInfo(), ErrorLevel.debug);
			
			//Check registration status
			Registration.RegisterTrial();

			// Without an activated key the trial is measured from the install date. Example:
			// installed 2.5 days ago, dateInstall minus Now is minus 2.5 days, whose Days is minus
			// 2, so 5 days are shown. Once 7 full days have passed, AddDays(7) falls before Now
			// and the trial counts as expired; the label then changes and no balloon or activation
			// attempt follows.
			if (!Registration.IsRegisterKeyActivated())
			{
				DateTime dateInstall = Registration.GetDateInstall();

				if (dateInstall.AddDays(7) < DateTime.Now)
				{
					isTrialExpired = true;
					daysLeftTrial = 0;
					lblTrialDays.Content = BluetoothAdvertisingSoftwareWPF.Properties.Resources.TrialExpired;
				}
				else
				{
					daysLeftTrial = (dateInstall - DateTime.Now).Days + 7;
					lblTrialDays.Content = String.Format(BluetoothAdvertisingSoftwareWPF.Properties.Resources.TrialVersionDays, daysLeftTrial);
					ShowBalloonTip(TextForBalloonTrial(), BalloonType.Alert);
					ServiceTools.WriteLog(TextForBalloonTrial() + " " + Utils.TimeNow());

					//try to activate
					if (Registration.IsWaitActivation())
					{
						// A key that was entered earlier but not yet activated is retried in the
						// background on each start while the trial runs.
						StartActivation();
					}
				}
			}
			else
			{
				// An activated key hides the trial label and the purchase controls, and disables
				// the purchase commands.
				registered = true;
                activeRegisterLink = false;
				HideRegisteredLinks();
			}

            ServiceTools.WriteLog("Application started at " + Utils.TimeNow());
			// The send flags are first taken from saved settings; LoadDefaultConfiguration, called
			// last, may overwrite them with the default configuration's values.
			UpdateSendVarsBySettings();
			chkSendFiles.IsChecked = App.Current.SendFilesEnabled;
			chkSendVCards.IsChecked = App.Current.SendBusinessCardEnabled;
			

			// Runs last so that the panels and checkboxes it fills already exist. The auto-search
			// value it stores is what Window_Loaded reads later.
			LoadDefaultConfiguration();
        }

		/// <summary>
		/// Callback from the update check, arriving on a pool thread. It stores the manifest in the
		/// field first, then re-enters itself on the UI thread through a synchronous Invoke and
		/// builds the update window there. The title and info texts are format strings taken from
		/// the window itself. A missing date element makes the DateTime cast throw, while a missing
		/// info element gives a null link.
		/// </summary>
		private void ShowUpdateDialog(Version appVersion, Version newVersion, XDocument _doc)
		{
			doc = _doc;
		   if(!Application.Current.Dispatcher.CheckAccess()) 
			   Application.Current.Dispatcher.Invoke(new Action<Version, Version, XDocument>(ShowUpdateDialog), appVersion, newVersion, doc);
		   else
		   {
				 WindowUpdate windowUpdate = new WindowUpdate();
						windowUpdate.Update += new WindowUpdate.UpdateDelegate(windowUpdate_Update);
						windowUpdate.Title = String.Format(windowUpdate.Title, "Bluetooth Advertising Software", appVersion);
						windowUpdate.MoreInfoLink = (string)doc.Root.Element("info");
						windowUpdate.Info = String.Format(windowUpdate.Info, newVersion, (DateTime)doc.Root.Element("date"));
						windowUpdate.Show();
		   		}
		}

		/// <summary>
		/// Runs when the user accepts the update. The window closes only if LaunchUpdater returns
		/// normally; every failure is shown to the user and reported, and save failures also carry
		/// the manifest and the inner exception.
		/// </summary>
		void windowUpdate_Update()
		{
			try
			{
				Updater.LaunchUpdater(doc);
				Close();
			}
			catch (UpdaterManifestEmptyException)
            {
                MessageBox.Show("Update is failed. Manifest is empty");
                ServiceTools.WriteToWebService("MainWindow/windowUpdate_Update : manifest is empty", ErrorLevel.error);
            }
            catch (UpdaterManifestFileCannotBeSavedException ex)
            {
                MessageBox.Show("Update is failed. File '" + ex.Message + "' can't be saved, manifest = '" + ex.Manifest + "', inner ex='" + ex.InnerException + "'");
                ServiceTools.WriteToWebService("MainWindow/windowUpdate_Update : file '" + ex.Message + "' can't be saved, manifest = '" + ex.Manifest + "', inner ex='" + ex.InnerException + "'", ErrorLevel.error);
            }
			catch(Exception ex)
            {
                MessageBox.Show("Update is failed. Unknown reasons");
                ServiceTools.WriteToWebService("MainWindow/windowUpdate_Update : update is failed by unknown reasons", ex, ErrorLevel.error);
            }
		}
			


		/// <summary>
		/// Builds the trial balloon text: the expired message followed by the purchase page, or the
		/// days-left message formatted with daysLeftTrial.
		/// </summary>
		private String TextForBalloonTrial()
		{
			string text = string.Empty;

			if(isTrialExpired)
			{
				text = string.Format("{0} {1}", BluetoothAdvertisingSoftwareWPF.Properties.Resources.TrialExpired, "http://www.vendor.example/ProductDetail.aspx?id_product=6&page=BluetoothBuy.ascx");
			}
			else
			{
				text = String.Format(BluetoothAdvertisingSoftwareWPF.Properties.Resources.TrialVersionDays, daysLeftTrial);			
			}

			
			return text;
		}


        /// <summary>
        /// Reads the FirstStart setting and, when it is set, shows the language dialog modally
        /// before the main window is built. Errors are reported instead of stopping the
        /// constructor.
        /// </summary>
        private void FirstStart()
		{
			try
			{


				if(BluetoothAdvertisingSoftwareWPF.Properties.Settings.Default.FirstStart)
				{
					firstStart = true;

					LanguageWindow lw = new LanguageWindow();
					lw.ShowDialog();


				}
			}
			catch (Exception ex)
			{
				ServiceTools.WriteToWebService("FirstStart Failed", ex, ErrorLevel.critical);
			}
		}

		/// <summary>
		/// Copies the saved send settings into the App-level flags.
		/// </summary>
		private void UpdateSendVarsBySettings()
		{
			App.Current.SendFilesEnabled = Properties.Settings.Default.SendFiles;
			App.Current.SendBusinessCardEnabled = Properties.Settings.Default.SendVCards;
		}

		/// <summary>
		/// The reverse direction: shows the current App flags in the two checkboxes.
		/// </summary>
		private void UpdateSendCheckboxesByVars()
		{
			chkSendFiles.IsChecked = App.Current.SendFilesEnabled;
			chkSendVCards.IsChecked = App.Current.SendBusinessCardEnabled;
		}


		//actions

        void act_FileSuccess(string txt)
        {
            // The counter is raised first and the label updated after it, so the label shows the
            // new total.
            Interlocked.Increment(ref successful);
			
			UpdateSuccess();
            ShowBalloonTip(txt, BalloonType.Info);
			ServiceTools.WriteLog(txt);

            ServiceTools.WriteToWebService("SUCCESS:" + txt, ErrorLevel.debug);
        }



        /// <summary>
        /// Same flow as act_FileSuccess, for a transfer the device refused; no sound is played.
        /// </summary>
        void act_FileRejected(string txt)
        {
            Interlocked.Increment(ref rejected);
			
            UpdateReject();
			ShowBalloonTip(txt, BalloonType.Info);
			ServiceTools.WriteLog(txt);

            ServiceTools.WriteToWebService("REJECTED:" + txt, ErrorLevel.debug);
        }



        /// <summary>
        /// Of the three outcomes, only a failed transfer may play a sound, and only when sounds are
        /// enabled.
        /// </summary>
        void act_FileFailed(string txt)
        {
            Interlocked.Increment(ref failed);
			
			UpdateFailure();
			ShowBalloonTip(txt, BalloonType.Info);
            ServiceTools.WriteLog(txt);
            if (Properties.Settings.Default.EnableSounds)
                Utils.PlaySound(SoundType.Error);

            ServiceTools.WriteToWebService("FAILED:" + txt, ErrorLevel.debug);
        }



		//start custom methods
		private void BluetoothRadioNotFound()
		{
			// The modal error dialog blocks until it is dismissed, and then the window closes.
			// When this is called from the constructor, construction continues after Close
			// returns.
			ErrorStackWindow stackErrorWindow = new ErrorStackWindow();
            stackErrorWindow.ShowDialog();
            
			Close();
		}


		/// <summary>
		/// Starts the activation loop on a new thread. The apartment state has to be set before
		/// Start, because setting it on a started thread throws.
		/// </summary>
		public void StartActivation()
		{
			tLicenseActivation = new Thread(new ThreadStart(StartActivationF));
			tLicenseActivation.SetApartmentState(ApartmentState.STA);
			tLicenseActivation.Start();

		}

		/// <summary>
		/// Counts the attempts of the activation loop, including successful ones that fail to save.
		/// It is a field and is not reset here, so it keeps counting across error kinds and across
		/// later StartActivation calls.
		/// </summary>
		int invalidActivationCount = 0;
		/// <summary>
		/// Retries activation every 10 seconds until it succeeds or gives up. An invalid or
		/// already-activated key stops it at once. Server unavailable stops it once the counter has
		/// reached 5, which is the sixth attempt on a fresh counter, and an unknown error stops it
		/// at 10. Each stop re-enables the purchase commands, and the loop ends by aborting its own
		/// thread.
		/// </summary>
		private void StartActivationF()
		{
			while(true)
			{
				bool result = false;
				// Preset so that a throw from TryToActivate is handled as if the server were
				// unavailable.
				BluetoothAdvertisingSoftwareWPF.BluetoothKey.ActivateKeyResult actRes = BluetoothAdvertisingSoftwareWPF.BluetoothKey.ActivateKeyResult.SERVER_NOT_AVAILABLE;

				try
				{
					result = TryToActivate(out actRes);

				}
				catch
				{
				}


				if (result)
				{

					//ok save and abort
					try
					{
						// On success the key is stored as activated, the trial controls are hidden
						// and the user is thanked before the thread ends.
						Registration.RegisterKeyActivation(Registration.LicenseKey());

						HideRegisteredLinks();

						ShowBalloonTip(BluetoothAdvertisingSoftwareWPF.Properties.Resources.ThankYouForRegistering, BalloonType.Info);
						tLicenseActivation.Abort();
						return;
					}
					catch
					{
					}
				}
				else
				{
					switch (actRes)
					{
						case ActivateKeyResult.KEY_ALREADY_ACTIVATED :
							ShowBalloonTip("This license key is already activated. Please, enter another license key.", BalloonType.Alert);
                            activeRegisterLink = true;
							tLicenseActivation.Abort();
							break;
						case ActivateKeyResult.UNKNOWN_ERROR :
							if (invalidActivationCount >= 10)
							{
								ShowBalloonTip("Unknown error. Right now the license key can't be activated", BalloonType.Alert);
                                activeRegisterLink = true;
								tLicenseActivation.Abort();
							}
							break;
						case ActivateKeyResult.INVALID_KEY :
							ShowBalloonTip(BluetoothAdvertisingSoftwareWPF.Properties.Resources.WrongLicenseKey, BalloonType.Alert);
                            activeRegisterLink = true;
							tLicenseActivation.Abort();
							break;
						case ActivateKeyResult.SERVER_NOT_AVAILABLE :
							if (invalidActivationCount >= 5)
							{
								ShowBalloonTip("The license server is not avaliable. Please, check connect to the Internet", BalloonType.Alert);
                                activeRegisterLink = true;
								tLicenseActivation.Abort();
							}
							break;
					}
				}
				// Counted after every failed or unsaved attempt, before the 10-second pause.
				invalidActivationCount++;
				Thread.Sleep(10000);
			}
        }

        /// <summary>
        /// Hides the trial label and the purchase controls. It is called on the UI thread from the
        /// constructor and from the activation thread, hence the dispatcher check.
        /// </summary>
        private void HideRegisteredLinks()
        {
            if (!lblMinPrice.Dispatcher.CheckAccess())
            {
                lblMinPrice.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                    {
                        lblTrialDays.Visibility = Visibility.Hidden;
                        lblMinPrice.Visibility = Visibility.Hidden;
                        btnGetItFree.Visibility = Visibility.Hidden;
                        btnBuy.Visibility = Visibility.Hidden;

                    });
            }
            else
            {
                lblTrialDays.Visibility = Visibility.Hidden;
                lblMinPrice.Visibility = Visibility.Hidden;
                btnGetItFree.Visibility = Visibility.Hidden;
                btnBuy.Visibility = Visibility.Hidden;
            }

        }

		/// <summary>
		/// Sends the stored license key to the validation web service. Any exception is swallowed
		/// and gives false, with the preset SERVER_NOT_AVAILABLE result unless the service call had
		/// already set another one.
		/// </summary>
		private bool TryToActivate(out BluetoothAdvertisingSoftwareWPF.BluetoothKey.ActivateKeyResult activateKeyResult)
		{
			BluetoothKeyValidSoapClient bluetoothKeyValidServerSoapClient = new BluetoothKeyValidSoapClient();
			
			activateKeyResult = BluetoothAdvertisingSoftwareWPF.BluetoothKey.ActivateKeyResult.SERVER_NOT_AVAILABLE;
			
			bool result = false;

			try
			{
				result = bluetoothKeyValidServerSoapClient.ActivateKeyV2(Registration.LicenseKey(), out activateKeyResult);
			}
			catch
			{

			}
			return result;
		}

        /// <summary>
        /// Acts only if a discovery thread is alive; the balloon appears only in that case.
        /// </summary>
        private void StopListeningProcess()
        {
            // Any live discovery thread is aborted, also one that sleeps between scans.
            if (tDiscovery != null && tDiscovery.IsAlive)
            {
                ShowBalloonTip(BluetoothAdvertisingSoftwareWPF.Properties.Resources.DiscoveryDisabled + " " + Utils.TimeNow(),  BalloonType.Info);

                tDiscovery.Abort();
            }
        }


        /// <summary>
        /// Starts discovery unless the trial has expired. In that case the static icon is restored
        /// and a modal notice is shown instead.
        /// </summary>
        private void StartListeningProcess()
        {
			if(isTrialExpired)
			{
				DiscoveryNoAnimation();
				TrialExpiredWindow expired = new TrialExpiredWindow(BluetoothAdvertisingSoftwareWPF.Properties.Resources.YoucannotSend);
				expired.ShowDialog();
				return;
			} 
			else
			{
				// The balloon is shown before any wait for the previous discovery thread.
				ShowBalloonTip(BluetoothAdvertisingSoftwareWPF.Properties.Resources.DiscoveryEnabled + " " + Utils.TimeNow(),  BalloonType.Info);

				// A new discovery thread is created only when none exists or the current one has
				// ended. One that was stopped during a scan ends only when the scan returns, so it is
				// waited for: discovery starts again, and never twice.
				if (tDiscovery != null)
					tDiscovery.Join();
				if ((tDiscovery == null) || !tDiscovery.IsAlive)
				{
					tDiscovery = new Thread(new ThreadStart(DiscoveryDevices));
					tDiscovery.SetApartmentState(ApartmentState.STA);
					tDiscovery.Start();
				}
			}
        }

		/// <summary>
		/// Discovery loop on the background thread: it scans, rebuilds the panel when needed, and
		/// pauses one second between scans until the thread is aborted.
		/// </summary>
		public void DiscoveryDevices()
        {
			// Applies the app culture on this new thread as well; the constructor and the settings
			// handler apply it on the UI thread.
			App.Current.SetCulture();
            while (true)
            {
                bool deviceListChanged = false;

                // Actions.DiscoverDevices sets deviceListChanged through the out parameter; the
                // returned list pairs each device with its active flag.
                List<DeviceInfo> deviceList = Actions.DiscoverDevices(out deviceListChanged);
           
                // The panel is rebuilt only when the scan found a device that the previous scan did
                // not have; otherwise the last device list stays visible.
                if (deviceListChanged)
                {
                    UpdateDevicePanel(deviceList);
                }
             
                Thread.Sleep(1000);
            }
        }

        #region UPDATE_UI

        /// <summary>
        /// All three Update methods follow one pattern: on the UI thread the counter is written to
        /// the label directly, and from any other thread it goes through a synchronous dispatcher
        /// call.
        /// </summary>
        private void UpdateSuccess()
        {
            if (!lblSuccess.Dispatcher.CheckAccess())
            {
                lblSuccess.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                    {
                        lblSuccess.Content = successful.ToString();
                    });
            }
            else
            {
                lblSuccess.Content = successful.ToString();
            }
        }

        private void UpdateFailure()
        {
            if (!lblFailure.Dispatcher.CheckAccess())
            {
                lblFailure.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                    {
                        lblFailure.Content = failed.ToString();
                    });
            }
            else
            {
                lblFailure.Content = failed.ToString();
            }
        }

        private void UpdateReject()
        {
            if (!lblReject.Dispatcher.CheckAccess())
            {
                lblReject.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                    {
                        lblReject.Content = rejected.ToString();
                    });
            }
            else
            {
                lblReject.Content = rejected.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the device panel from a scan and announces newly seen devices. Only the
        /// discovery thread calls it, so foundDevicesLastTime is used from one thread. Every device
        /// in the list gets a control whose ActiveDevice event is routed to
        /// deviceCntrl_ActiveDevice.
        /// </summary>
        private void UpdateDevicePanel(List<DeviceInfo> deviceList)
        {
            string deviceFoundText = string.Empty;

            // The panel is emptied first, so the loop below adds every device in the list again,
            // not only the new ones.
            if (!spDeviceList.Dispatcher.CheckAccess())
            {
                spDeviceList.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                    {
                        //clear items
                        spDeviceList.Children.Clear();
                    });
            }
            else
            {
                spDeviceList.Children.Clear();
            }

            for (int i = 0; i < deviceList.Count; i++)
            {
               
                // A device is announced when no entry with its address has a time within the last
                // 30 minutes. Example: last seen 10 minutes ago, it adds no text and its time is
                // refreshed; last seen 40 minutes ago, or never, it goes into the balloon text and
                // its entry is refreshed or created. Times are refreshed in every case, so a
                // device present in each changing scan is announced only once.
                if (foundDevicesLastTime.Where(c => c.Key.DeviceAddress == deviceList[i].Device.DeviceAddress && c.Value.AddMinutes(30) > DateTime.Now).Count() == 0)
                {
                    deviceFoundText += BluetoothAdvertisingSoftwareWPF.Properties.Resources.DeviceFound
                                + Utils.DeviceName(deviceList[i].Device.ClassOfDevice.Device)
                                + " \"" + deviceList[i].Device.DeviceName + "\" - " + Utils.TimeNow() + "\r\n";

                    // An entry is added only for an address that has none yet; otherwise the
                    // existing entry's time is updated, so each address has at most one entry.
                    if (foundDevicesLastTime.Where(p => p.Key.DeviceAddress == deviceList[i].Device.DeviceAddress).Count() == 0)
                        foundDevicesLastTime.Add(new Pair<BluetoothDeviceInfo, DateTime>
                        {
                            Key = deviceList[i].Device,
                            Value = DateTime.Now
                        }
                        );
                    else
                        foundDevicesLastTime.Where(p => p.Key.DeviceAddress == deviceList[i].Device.DeviceAddress).FirstOrDefault().Value = DateTime.Now;

                }
                else
                    foundDevicesLastTime.Where(p => p.Key.DeviceAddress == deviceList[i].Device.DeviceAddress).FirstOrDefault().Value = DateTime.Now;





                //--------------------------------------------
                if (!spDeviceList.Dispatcher.CheckAccess())
                {
                    // Invoke is synchronous, so the delegate reads deviceList[i] with the loop's
                    // current i before the loop moves on.
                    spDeviceList.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                        {
                            DeviceControl deviceCntrl = new DeviceControl(deviceList[i].Device, deviceList[i].IsActive);
                            deviceCntrl.ActiveDevice += new DeviceControl.ActiveDeviceDelegate(deviceCntrl_ActiveDevice);

                            spDeviceList.Children.Add(deviceCntrl);
                        });
                }
                else
                {
                    DeviceControl deviceCntrl = new DeviceControl(deviceList[i].Device, deviceList[i].IsActive);
                    deviceCntrl.ActiveDevice += new DeviceControl.ActiveDeviceDelegate(deviceCntrl_ActiveDevice);

                    spDeviceList.Children.Add(deviceCntrl);
                }
            }

            // All devices announced in one scan share a single balloon, a single log entry and at
            // most one sound.
            if (!String.IsNullOrWhiteSpace(deviceFoundText))
            {
                ShowBalloonTip(deviceFoundText, BalloonType.Info);
                ServiceTools.WriteLog(deviceFoundText);
                if (Properties.Settings.Default.EnableSounds)
                    Utils.PlaySound(SoundType.FoundDevice);
            }
        }

        #endregion

        /// <summary>
        /// Forwards a device control's allow or deny choice to Actions, keyed by the device
        /// address.
        /// </summary>
        void deviceCntrl_ActiveDevice(InTheHand.Net.BluetoothAddress address, bool isChecked)
        {
           Actions.AllowDenyDevice(address, isChecked);
        }

        #region GetSendElement


        /// <summary>
        /// Returns the first file element whose filename equals the given one, or null when none
        /// matches. The list is copied under the lock so the search itself does not hold it.
        /// </summary>
        private ISendElement GetFileElement(string filename)
        {
            ISendElement sendElement = null;

            ISendElement[] arrElement=null;

            lock (lockerElementList)
            {
                arrElement = App.Current.ElementList.ToArray();
            }

            foreach (var elem in arrElement)
            {
                if (elem is FileElement)
                {
                    if (((FileElement)elem).Filename == filename)
                    {
                        sendElement = elem;
                        break;
                    }
                }
            }

            return sendElement;
        }

        /// <summary>
        /// Vcard elements match on name, phone, website and email together. When two identical
        /// cards exist, the first one in the list is returned.
        /// </summary>
        private ISendElement GetVCardElement(VCard vcard)
        {
            ISendElement sendElement = null;

            ISendElement[] arrElement = null;

            lock (lockerElementList)
            {
                arrElement = App.Current.ElementList.ToArray();
            }

            foreach (var elem in arrElement)
            {
                if (elem is VCardElement)
                {
                    VCard currVCard = ((VCardElement)elem).VCard;
                    if(currVCard.Name == vcard.Name && currVCard.Phone == vcard.Phone && currVCard.Website == vcard.Website && currVCard.Email == vcard.Email)
                    {
                        sendElement = elem;
                        break;
                    }
                }
            }

            return sendElement;
        }

        #endregion

        #region Files

        /// <summary>
        /// Removes the control, then the matching element. With duplicate filenames the element
        /// removed is the first match, which carries the same filename.
        /// </summary>
        private void fileControl_Delete(FileControl fileControl)
        {
            spFileList.Children.Remove(fileControl);

            var element = GetFileElement(fileControl.Filename);
            lock (lockerElementList)
            {
                App.Current.ElementList.Remove(element);
            }

			ServiceTools.WriteLog("File \"" + fileControl.Filename + "\" was deleted at " + Utils.TimeNow());
			EnableDisableRemoveAllButton();
        }

        #endregion


        #region Settings

        /// <summary>
        /// The settings dialog is modal. While it is open, only its SettingsChanged event is
        /// handled, and that re-applies the culture.
        /// </summary>
        private void MenuItem_Click_Settings(object sender, RoutedEventArgs e)
        {
            SettingsWindow settingsWindow = new SettingsWindow();
            settingsWindow.SettingsChanged +=new SettingsWindow.SettingsChangedDelegate(settingsWindow_SettingsChanged);
            settingsWindow.ShowDialog();

			// Reloads the send flags after the dialog closes, so changes made in settings apply to
			// the next transfers, and the checkboxes are refreshed to show them.
			App.Current.SendFilesEnabled = Properties.Settings.Default.SendFiles;
			App.Current.SendBusinessCardEnabled = Properties.Settings.Default.SendVCards;
			UpdateSendCheckboxesByVars();
        }

		void settingsWindow_SettingsChanged()
		{
			App.Current.SetCulture();

		}
        #endregion
        #region Video How To Use

        /// <summary>
        /// Opens the how-to video address held in the resources.
        /// </summary>
        private void MenuItem_Click_VideoHowToUse(object sender, RoutedEventArgs e)
        {
			ServiceTools.OpenLink(Properties.Resources.VideoHowToUseUrl);
        }

        #endregion

        #region Visit Website

        private void MenuItem_Click_VisitWebsite(object sender, RoutedEventArgs e)
        {
			ServiceTools.OpenLink(Properties.Resources.WebSiteUrl);
        }

        #endregion

		#region Bluetooth Solutions

		private void MenuItem_Click_Solutions(object sender, RoutedEventArgs e)
		{
			ServiceTools.OpenLink(Properties.Resources.BluetoothSolutionsUrl);
		}

		#endregion

        #region Feedback

        private void MenuItem_Click_Feedback(object sender, RoutedEventArgs e)
        {
            FeedbackWindow feedbackWindow = new FeedbackWindow();
            feedbackWindow.ShowDialog();
        }

        #endregion

        #region Activation Window
        /// <summary>
        /// Called when the license key window closes: the purchase commands are disabled and
        /// activation of the entered key starts on its own thread.
        /// </summary>
        private void licenseWindow_MyClose()
        {
            activeRegisterLink = false;
            
            StartActivation();
        }

		/// <summary>
		/// Enables Remove All exactly when the file panel holds at least one file or vcard control;
		/// callers run it after each add or remove.
		/// </summary>
		private void EnableDisableRemoveAllButton()
		{
			if (!btnRemoveAll.Dispatcher.CheckAccess())
			{
				btnRemoveAll.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
				{
					btnRemoveAll.IsEnabled = spFileList.Children.Count > 0;
				});
			}
			else
			{
				btnRemoveAll.IsEnabled = spFileList.Children.Count > 0;
			}
		}

		/// <summary>
		/// Adds the picked file as both a panel control and a FileElement. Nothing happens when the
		/// dialog is cancelled, since ShowDialog then returns false or null.
		/// </summary>
		private void CommandAddFile_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

			// Only pre-fills the dialog's name box; it does not restrict which file can be picked.
			dlg.FileName = "Document";
			bool? result = dlg.ShowDialog();

			if (result == true)
			{
				if (!spFileList.Dispatcher.CheckAccess())
				{
					spFileList.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
						{
							FileControl fileControl = new FileControl(dlg.FileName);
							fileControl.Delete += new FileControl.DeleteDelegate(fileControl_Delete);

							FileElement fileElement = new FileElement();
							// The element takes its filename from the control, so GetFileElement
							// can later match the two.
							fileElement.Filename = fileControl.Filename;

							lock (lockerElementList)
							{
								App.Current.ElementList.Add(fileElement);
							}

							spFileList.Children.Add(fileControl);
						});
				}
				else
				{
					FileControl fileControl = new FileControl(dlg.FileName);
					fileControl.Delete += new FileControl.DeleteDelegate(fileControl_Delete);

					FileElement fileElement = new FileElement();
					fileElement.Filename = fileControl.Filename;

					lock (lockerElementList)
					{
						App.Current.ElementList.Add(fileElement);
					}

					spFileList.Children.Add(fileControl);
				}

				ServiceTools.WriteLog("File \"" + Path.GetFileName(dlg.FileName) + "\" was added at " + Utils.TimeNow());
				EnableDisableRemoveAllButton();
			}
		}

		/// <summary>
		/// The vcard dialog is modal, and the cards it confirms arrive through
		/// vcardwindow_AddVCard.
		/// </summary>
		private void CommandAddVCard_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			VCardWindow vcardwindow = new VCardWindow();
			vcardwindow.AddVCard += new VCardWindow.AddVCardDelegate(vcardwindow_AddVCard);
			vcardwindow.ShowDialog();
		}


		

		/// <summary>
		/// Adds a confirmed card to the panel and to ElementList in the same way files are added,
		/// then refreshes Remove All.
		/// </summary>
		private void vcardwindow_AddVCard(VCard vcard)
		{
			if (!spFileList.Dispatcher.CheckAccess())
			{
				spFileList.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
					{
						VCardControl vcardcontrol = new VCardControl(vcard);
						vcardcontrol.Delete += new VCardControl.DeleteDelegate(vcardcontrol_Delete);


						VCardElement vcardElement = new VCardElement();
						vcardElement.VCard = vcard;

						lock (lockerElementList)
						{
							App.Current.ElementList.Add(vcardElement);
						}

						spFileList.Children.Add(vcardcontrol);
					});
			}
			else
			{
				VCardControl vcardcontrol = new VCardControl(vcard);
				vcardcontrol.Delete += new VCardControl.DeleteDelegate(vcardcontrol_Delete);


				VCardElement vcardElement = new VCardElement();
				vcardElement.VCard = vcard;

				lock (lockerElementList)
				{
					App.Current.ElementList.Add(vcardElement);
				}

				spFileList.Children.Add(vcardcontrol);
			}

			EnableDisableRemoveAllButton();
		}

        /// <summary>
        /// Removes the card control, then the element found by its four contact fields.
        /// </summary>
        private void vcardcontrol_Delete(VCardControl vcardControl)
        {
        	spFileList.Children.Remove(vcardControl);

        	var element = GetVCardElement(vcardControl.VCard);

        	lock (lockerElementList)
        		{
        			App.Current.ElementList.Remove(element);
        		}

			ServiceTools.WriteLog("VCard \"" + vcardControl.VCard.Name + "\" was deleted at " + Utils.TimeNow());
			EnableDisableRemoveAllButton();
		}

		/// <summary>
		/// Clears the panel and the whole ElementList, files and cards alike, then disables Remove
		/// All.
		/// </summary>
		private void CommandRemoveAllFilesVCards_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			ServiceTools.WriteLog("All files and vcards were deleted at " + Utils.TimeNow());
			spFileList.Children.Clear();

			lock (lockerElementList)
			{
				App.Current.ElementList.Clear();
			}

			EnableDisableRemoveAllButton();

		}


		/// <summary>
		/// Toggles discovery: one press starts it with the animated icon, and the next press stops
		/// it with the static icon.
		/// </summary>
		private void CommandDiscovery_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			if (!listening)
			{
				DiscoveryAnimation();
				StartListeningProcess();
			}
			else
			{
				DiscoveryNoAnimation();
				StopListeningProcess();
			}

			// The listening flag and App.Current.Sending are toggled together on every press,
			// except when an expired trial has blocked the start.
			if (!listening && isTrialExpired)
				return;
			listening = !listening;
			App.Current.Sending = !App.Current.Sending;
		}

		/// <summary>
		/// Both animation methods build a BitmapImage from a packaged gif and hand it to the
		/// animated-gif behaviour on imgDiscovery; only the image differs.
		/// </summary>
		private void DiscoveryAnimation()
		{
			BitmapImage image = new BitmapImage();
			image.BeginInit();
			image.UriSource = new Uri("pack://application:,,,/Images/animaha135.gif");
			image.EndInit();
			WpfAnimatedGif.ImageBehavior.SetAnimatedSource(imgDiscovery, image);
		}

		private void DiscoveryNoAnimation()
		{
			BitmapImage image = new BitmapImage();
			image.BeginInit();
			image.UriSource = new Uri("pack://application:,,,/Images/noanimaha135.gif");
			image.EndInit();
			WpfAnimatedGif.ImageBehavior.SetAnimatedSource(imgDiscovery, image);
		}

		private void CommandAboutProgram_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			AboutWindow aboutWindow = new AboutWindow();
			aboutWindow.ShowDialog();
		}


		private void CommandTips_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			TipsWindow tipsWindow = new TipsWindow();
			tipsWindow.ShowDialog();
		}

		/// <summary>
		/// The license window is modal, and its MyClose event starts activation.
		/// </summary>
		private void CommandRegister_Executed(object sender, ExecutedRoutedEventArgs e)
		{

			LicenseKeyWindow form = new LicenseKeyWindow();
			form.MyClose += new LicenseKeyWindow.CloseDelegate(licenseWindow_MyClose);
			form.ShowDialog();
		}

		/// <summary>
		/// All three purchase commands are available only while activeRegisterLink is true.
		/// </summary>
		private void CommandRegister_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = activeRegisterLink;
		}

		/// <summary>
		/// Saves a snapshot of ElementList taken under the lock; any failure shows an error window
		/// instead of propagating.
		/// </summary>
		private void CommandSaveConfiguration_Executed(object sender, ExecutedRoutedEventArgs e)
		{
            try
            {
                ISendElement[] arrElements = null;

                lock (lockerElementList)
                {
                    arrElements = App.Current.ElementList.ToArray();
                }

                Configuration.SaveToXML(arrElements, false);
            }
            catch
            {
                FormErrorWindow formErrorWindow = new FormErrorWindow(BluetoothAdvertisingSoftwareWPF.Properties.Resources.ConfigurationCannotBeSaved);
                formErrorWindow.ShowDialog();
            }
		}

		/// <summary>
		/// Adds the elements from the loaded configuration to those already in the panel; nothing
		/// is cleared first.
		/// </summary>
		private void CommandLoadConfiguration_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			FillFilesVcardsConfiguration(string.Empty);
		}


		/// <summary>
		/// Stores the current elements together with four current settings values as the default
		/// configuration, which the constructor loads on the next start.
		/// </summary>
		private void CommandSaveDefaultConfiguration_Executed(object sender, ExecutedRoutedEventArgs e)
		{
            try
            {
                ISendElement[] arrElements = null;

                lock (lockerElementList)
                {
                    arrElements = App.Current.ElementList.ToArray();
                }

                // The settings are read at this moment, so the default file records them as they
                // stand when it is saved.
                bool searchAutomatically = Properties.Settings.Default.DiscoverAutomatically;
                bool sound = Properties.Settings.Default.EnableSounds;
                bool sendFiles = Properties.Settings.Default.SendFiles;
                bool sendVCards = Properties.Settings.Default.SendVCards;

                    Configuration.SaveDefaultConfiguration(arrElements,
                                                        searchAutomatically, sound, sendFiles, sendVCards);
            }
            catch
            {
                FormErrorWindow formErrorWindow = new FormErrorWindow(BluetoothAdvertisingSoftwareWPF.Properties.Resources.DefaultConfigurationCannotBeSaved);
                formErrorWindow.ShowDialog();
            }
		}

		private void CommandRemoveDefaultConfiguration_Executed(object sender, ExecutedRoutedEventArgs e)
		{
            try
            {
                // File.Delete does not throw for a missing file, so the confirmation also appears
                // when no default configuration existed.
                File.Delete(Path.Combine(ServiceTools.DataDirectoryPath(), "BluetoothAdvSoft.dconf"));

                FormInfoWindow formInfoWindow = new FormInfoWindow(BluetoothAdvertisingSoftwareWPF.Properties.Resources.DefaultConfigurationWasDeleted);
                formInfoWindow.ShowDialog();
            }
            catch
            {
                FormErrorWindow formErrorWindow = new FormErrorWindow(BluetoothAdvertisingSoftwareWPF.Properties.Resources.DefaultConfigurationCannotBeDeleted);
                formErrorWindow.ShowDialog();
            }
		}



		private void CommandExit_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			Kill();
		}

		/// <summary>
		/// Shuts the application down by killing its own process, after logging and stopping
		/// discovery. The tray icon is disposed first so it does not stay in the notification area
		/// once the process has ended.
		/// </summary>
		private void Kill()
		{
			ServiceTools.WriteLog(String.Format("Application closed at {0}", Utils.TimeNow()));
			ServiceTools.WriteLog("--------------------------------------------");
			MyNotifyIcon.Dispose();      
			if (tDiscovery != null)
			{
				// Discovery is aborted and the field cleared before the process is ended.
				tDiscovery.Abort();
				tDiscovery = null;
			}

			try
			{
				// Ending the process also ends the activation thread and any other thread, so
				// nothing else is stopped here.
				Process.GetCurrentProcess().Kill();
			}
			catch
			{
			}
		}


		/// <summary>
		/// Shows a tray balloon with an icon chosen by type: Alert uses the alert icon and every
		/// other type uses the about icon. It can be called from any thread. Off the UI thread the
		/// balloon is shown through a synchronous Invoke, so the resource stream is still open,
		/// inside the using block, when the icon is read from it.
		/// </summary>
		private void ShowBalloonTip(String text, BalloonType type)
		{
			Uri uri = null;
			switch (type)
			{
				case BalloonType.Info:
					uri = new Uri("pack://application:,,,/iconsFile/icon_about.ico");
					break;
				case BalloonType.Alert:
					uri = new Uri("pack://application:,,,/iconsFile/icon_alert.ico");
					break;
				default:
					uri = new Uri("pack://application:,,,/iconsFile/icon_about.ico");
					break;
			}

            using (Stream iconStream = Application.GetResourceStream(uri).Stream)
            {
                string title = "Bluetooth Advertising Software";

                if (Application.Current.Dispatcher.CheckAccess())
                {
                    MyNotifyIcon.ShowBalloonTip(title, text, new System.Drawing.Icon(iconStream));
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                    {
                        MyNotifyIcon.ShowBalloonTip(title, text, new System.Drawing.Icon(iconStream));
                    });
                }
            }
		}

		private void CommandBuyNow_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			ServiceTools.OpenLink(Properties.Resources.BuyUrl);
		}

		/// <summary>
		/// Opens the log location; a failure is reported at warning level and otherwise ignored.
		/// </summary>
		private void CommandOpenLog_Executed(object sender, ExecutedRoutedEventArgs e)
		{
            try
            {
                //FILE DIRECTORY
                ServiceTools.OpenLink(ServiceTools.DocumentsFolderLog());
            }
            catch(Exception ex)
            {
                ServiceTools.WriteToWebService("CommandOpenLog_Executed failed", ex, ErrorLevel.warn);
            }
		}

		private void CommandBuyNow_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = activeRegisterLink;
		}

		private void CommandGetItFree_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			ServiceTools.OpenLink("http://www.trialpay.com/productpage/?c=YOUR_CAMPAIGN_ID&tid=YOUR_TRACKING_ID");
		}

		private void CommandGetItFree_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = activeRegisterLink;
		}


		/// <summary>
		/// Opens the local advertising folder if ServiceTools reports one, and otherwise a web page
		/// of examples.
		/// </summary>
		private void MenuItem_Click_Advertising(object sender, RoutedEventArgs e)
		{
			if(ServiceTools.IsAdvertisingFolder())
				ServiceTools.OpenLink(ServiceTools.AdvertisingFolder());
			else 
				ServiceTools.OpenLink("http://www.vendor.example/ProductDetail.aspx?id_product=6&page=BluetoothExamples.ascx");
		}

        #endregion

        /// <summary>
        /// Closing the window ends the whole process through Kill.
        /// </summary>
        private void Window_Close(object sender, EventArgs e)
        {
			Kill();
        }


		/// <summary>
		/// Loads files and vcards through Configuration.LoadFromXML and appends each one to the
		/// panel and to ElementList, wiring its Delete event. The controls come ready-made from the
		/// loader, so only the elements are created here.
		/// </summary>
		private void FillFilesVcardsConfiguration(string fileConfiguration)
		{
			List<FileControl> fileList = new List<FileControl>();
			List<VCardControl> vcardList = new List<VCardControl>();

			// The out values replace both lists, so the empty lists created above are never read.
			Configuration.LoadFromXML(out fileList, out vcardList, false, fileConfiguration);

			foreach (FileControl fileControl in fileList)
			{
				if (!spFileList.Dispatcher.CheckAccess())
				{
					spFileList.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
						{
							fileControl.Delete += new FileControl.DeleteDelegate(fileControl_Delete);

							FileElement fileElement = new FileElement();
							fileElement.Filename = fileControl.Filename;

							lock (lockerElementList)
							{
								App.Current.ElementList.Add(fileElement);
							}

							spFileList.Children.Add(fileControl);
						});
				}
				else
				{
					fileControl.Delete += new FileControl.DeleteDelegate(fileControl_Delete);

					FileElement fileElement = new FileElement();
					fileElement.Filename = fileControl.Filename;

					lock (lockerElementList)
					{
						App.Current.ElementList.Add(fileElement);
					}

					spFileList.Children.Add(fileControl);
				}
			}

			foreach (VCardControl vcardcontrol in vcardList)
			{
				if (!spFileList.Dispatcher.CheckAccess())
				{
					spFileList.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
							{
								vcardcontrol.Delete += new VCardControl.DeleteDelegate(vcardcontrol_Delete);


								VCardElement vcardElement = new VCardElement();
								vcardElement.VCard = vcardcontrol.VCard;

								lock (lockerElementList)
								{
									App.Current.ElementList.Add(vcardElement);
								}

								spFileList.Children.Add(vcardcontrol);
							});
				}
				else
				{
					vcardcontrol.Delete += new VCardControl.DeleteDelegate(vcardcontrol_Delete);


					VCardElement vcardElement = new VCardElement();
					vcardElement.VCard = vcardcontrol.VCard;

					lock (lockerElementList)
					{
						App.Current.ElementList.Add(vcardElement);
					}

					spFileList.Children.Add(vcardcontrol);
				}
			}

			EnableDisableRemoveAllButton();
		}

		/// <summary>
		/// Applies the default configuration file if it exists: first the send flags, the
		/// auto-discovery setting and the sound setting, then the file and vcard controls. The
		/// settings changed here are not saved. Any failure is reported as critical, and the window
		/// keeps whatever had been added up to that point.
		/// </summary>
		private void LoadDefaultConfiguration()
		{

            try
            {
                if (File.Exists(Path.Combine(ServiceTools.DataDirectoryPath(), "BluetoothAdvSoft.dconf")))
                {
                    List<FileControl> fileList = new List<FileControl>();
                    List<VCardControl> vcardList = new List<VCardControl>();

                    bool autoSearch, sound, sendFiles, sendVCards;

                    Configuration.LoadDefaultConfiguration(out fileList, out vcardList, out autoSearch, out sound, out sendFiles, out sendVCards);

                    App.Current.SendFilesEnabled = sendFiles;
                    App.Current.SendBusinessCardEnabled = sendVCards;
                    // This value decides, in Window_Loaded, whether discovery starts by itself.
                    Properties.Settings.Default.DiscoverAutomatically = autoSearch;
                    Properties.Settings.Default.EnableSounds = sound;
					UpdateSendCheckboxesByVars();

                   

                    foreach (FileControl fileControl in fileList)
                    {
                        if (!spFileList.Dispatcher.CheckAccess())
                        {
                            spFileList.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                                {
                                    fileControl.Delete += new FileControl.DeleteDelegate(fileControl_Delete);

                                    FileElement fileElement = new FileElement();
                                    fileElement.Filename = fileControl.Filename;

                                    lock (lockerElementList)
                                    {
                                        App.Current.ElementList.Add(fileElement);
                                    }

                                    spFileList.Children.Add(fileControl);
                                });
                        }
                        else
                        {
                            fileControl.Delete += new FileControl.DeleteDelegate(fileControl_Delete);

                            FileElement fileElement = new FileElement();
                            fileElement.Filename = fileControl.Filename;

                            lock (lockerElementList)
                            {
                                App.Current.ElementList.Add(fileElement);
                            }

                            spFileList.Children.Add(fileControl);
                        }
                    }

                    foreach (VCardControl vcardcontrol in vcardList)
                    {
                        if (!spFileList.Dispatcher.CheckAccess())
                        {
                            spFileList.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate()
                                {
                                    vcardcontrol.Delete += new VCardControl.DeleteDelegate(vcardcontrol_Delete);


                                    VCardElement vcardElement = new VCardElement();
                                    vcardElement.VCard = vcardcontrol.VCard;

                                    lock (lockerElementList)
                                    {
                                        App.Current.ElementList.Add(vcardElement);
                                    }

                                    spFileList.Children.Add(vcardcontrol);
                                });
                        }
                        else
                        {
                            vcardcontrol.Delete += new VCardControl.DeleteDelegate(vcardcontrol_Delete);


                            VCardElement vcardElement = new VCardElement();
                            vcardElement.VCard = vcardcontrol.VCard;

                            lock (lockerElementList)
                            {
                                App.Current.ElementList.Add(vcardElement);
                            }

                            spFileList.Children.Add(vcardcontrol);
                        }
                    }

                    EnableDisableRemoveAllButton();
                }
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("LoadDefaultConfiguration failed", ex, ErrorLevel.critical);
            }
        }

		/// <summary>
		/// One chained assignment writes the checkbox state to both the setting and the App flag;
		/// the settings are then saved at once and the change is logged.
		/// </summary>
		private void chkSendFiles_Click(object sender, RoutedEventArgs e)
		{
			Properties.Settings.Default.SendFiles = App.Current.SendFilesEnabled = chkSendFiles.IsChecked.Value;
			Properties.Settings.Default.Save();

			if(App.Current.SendFilesEnabled)
				ServiceTools.WriteLog(Properties.Resources.FilesSendingEnabled + Utils.TimeNow());
			else
				ServiceTools.WriteLog(Properties.Resources.FilesSendingDisabled + Utils.TimeNow());
		}

		/// <summary>
		/// Same as chkSendFiles_Click, for business cards.
		/// </summary>
		private void chkSendVCards_Click(object sender, RoutedEventArgs e)
		{
			Properties.Settings.Default.SendVCards = App.Current.SendBusinessCardEnabled = chkSendVCards.IsChecked.Value;
			Properties.Settings.Default.Save();

			if (App.Current.SendBusinessCardEnabled)
				ServiceTools.WriteLog(Properties.Resources.BusinessCardSendingEnabled + Utils.TimeNow());
			else
				ServiceTools.WriteLog(Properties.Resources.BusinessCardSendingDisabled + Utils.TimeNow());
		}

		/// <summary>
		/// After the window loads, the startup tips dialog is shown modally first, so automatic
		/// discovery begins only after it is closed.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			if (Properties.Settings.Default.StartupTips)
			{
				DiscoveryNoAnimation();
				TipsWindow tipsWindow = new TipsWindow();
				tipsWindow.ShowDialog();
			}

			// Runs the routed discovery command with the window as its target, the same path a
			// user press takes, so listening and App.Current.Sending are toggled there.
			if (Properties.Settings.Default.DiscoverAutomatically)
				MyCommands.CommandDiscovery.Execute(null, this);
		}
	}
}
