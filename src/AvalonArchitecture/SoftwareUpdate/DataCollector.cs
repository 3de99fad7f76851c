/*
 * Gathers machine, user and application facts as named profile values in a SesuDataCollector and
 * uploads them when the improvement-program setting is on. SendProfileDataAndMonitorRuntimeQueue
 * runs the general, hardware and settings collectors in that order. Each collector adds its values
 * and then uploads on its own, and the method then blocks its thread in a sleep-and-poll loop.
 * Other threads feed that loop through EnqueueRuntimeProfileValue or the statistic-upload event.
 * The loop moves queued entries into the profile and uploads them, keeping a static retry flag
 * when processing fails. Many collectors catch their own exceptions and store an error text as the
 * value, so one failed probe does not stop the others.
 */
using Microsoft.Win32;
using JaldeMex.SesuBrick.DAD;
using JaldeMex.SesuDataCollectorBrick;
using JaldeMex.SutContracts;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows;
using App.Strings;
using Presentation;
using JaldeMex.SoftwareUpdate.ViewModels.TabSettings;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using System.Runtime.InteropServices;
using JaldeMex.SutBrick;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// Each instance owns one SesuDataCollector and one runtime queue. The constructor stores the
    /// instance in the static LastInstantiated field and hooks a static event, so a newer instance
    /// replaces an older one as LastInstantiated while the older one stays subscribed.
    /// </summary>
    public class DataCollector
    {
        #region fields

        /// <summary>
        /// Holds the profile store that every Add...Value helper writes into and every upload reads
        /// from. It is built once in the constructor, using the folder from
        /// DataCollectorFncStoragePath.
        /// </summary>
        private readonly SesuDataCollector sesuDataCollector;
        /// <summary>
        /// Prepended to the admin-group check results and their error texts, so those values share
        /// one leading marker.
        /// </summary>
        private readonly string resultPrefix = StringTable.GetString2();

        public const string ImplicitDownloadError = "ImplicitDownloadError";
        public const string CyclicChecksTotal = "CyclicChecksTotal";
        public const string CyclicChecksFailed = "CyclicChecksFailed";
        public const string HiddenUpdates = "HiddenUpdates";
        public const string InvalidSignature = "InvalidSignature";
        public const string UnexpectedPingError = "UnexpectedPingError";

        /// <summary>
        /// Each constructor sets this to the newest instance; a second construction logs an error
        /// but still overwrites it.
        /// </summary>
        public static DataCollector LastInstantiated;

        /// <summary>
        /// Native branding call used by GetWindowsProductName; any exception it raises is caught
        /// there and a registry-based name is used instead.
        /// </summary>
        [DllImport("winbrand.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern string BrandingFormatString(string szFormat);

        /// <summary>
        /// Checked once per cycle by MonitorRuntimeQueue. Setting it ends the loop only after the
        /// current sleep finishes, so stopping can take up to one full cycle time.
        /// </summary>
        private bool stopMonitor;

        /// <summary>
        /// Filled by EnqueueRuntimeProfileValue from any thread and drained only by
        /// ProcessRuntimeQueue on the thread running the monitor loop.
        /// </summary>
        private readonly ConcurrentQueue<RuntimeProfileEntry> runtimeQueue = new ConcurrentQueue<RuntimeProfileEntry>();
        /// <summary>
        /// Static, so this count covers items enqueued through every instance, while the read
        /// counters below are kept per instance.
        /// </summary>
        private static int numItemsAddedToRuntimeQueue;
        private int numItemsReadFromRuntimeQueue;
        private int numImplicitDownloadErrorsReadFromRuntimeQueue;
        /// <summary>
        /// Value of the newest entry moved from the queue into the profile; null until the first
        /// entry is processed.
        /// </summary>
        private string lastValueReadFromRuntimeQueue;
        /// <summary>
        /// Separator-joined client ids, and the matching error texts below, built up by
        /// ReadFncClientId during one GetFncClientIds call; both are reset at the start of each
        /// call.
        /// </summary>
        private string fncClientIds = string.Empty;
        private string fncClientIdErrors = string.Empty;

        #endregion  // fields

        #region constructor

        public DataCollector()
        {
            // Version and proxy settings are read only once here, so later changes to them do not
            // reach this collector's uploads.
            string version = Global.GetSesuVersionForProfileUpload();
            var proxyDescription = RegistryUtilities.GetProxyDescription();
            
            sesuDataCollector = new SesuDataCollector(new DirectoryInfo(DataCollectorFncStoragePath),
                                        JaldeMex.SesuBrick.DAD.Constants.ProductCodeSesu,
                                        version,
                                        proxyDescription.ProxyAddress,
                                        proxyDescription.ProxyCredential);

            // Update the instance fields
            if (LastInstantiated != null)
            {
                Log.Error(StringTable.GetString3());
            }

            // Assigned after the check above, so the error log shows that an earlier instance
            // existed, not that this one failed.
            LastInstantiated = this;

            // Register for statistic upload events
            UpdateManagerStatistic.StatisticReadyToUpload += OnStatisticReadyToUpload;
        }

        #endregion  // constructor

        #region properties

        /// <summary>
        /// Static and replaced with 10 seconds by SpeedupRuntimeQueueCycleTime. Nothing shown
        /// restores the 10-minute value, and a change applies to every instance from its next
        /// sleep.
        /// </summary>
        private static TimeSpan runtimeQueueCycleTime = new TimeSpan(0, 10, 0);  // monitor the runtime queue every 10 minutes
        /// <summary>
        /// Set when processing the queue throws and cleared only after an upload call returns, so
        /// the next cycle retries the upload even with an empty queue.
        /// </summary>
        private static bool uploadRetryPending;
        /// <summary>
        /// Folder under the DAD storage path that serves both as this collector's storage and as
        /// the first place GetFncClientIds looks for a client file.
        /// </summary>
        public static string DataCollectorFncStoragePath => Path.Combine(Constants.DADStoragePath, StringTable.GetString1());

        #endregion  // properties

        #region methods

        private static bool IsUploadActivated()
        {
            // A new settings object is built on each call, so every upload checks the setting's
            // current state. When it is off, values still gather in the profile but no upload is
            // made.
            return new ImprovementProgramSetting().IsActivated;
        }

        /// <summary>
        /// Collect and upload profile data
        /// </summary>
        public void SendProfileDataAndMonitorRuntimeQueue()
        {
            Log.Debug(StringTable.GetString4());
            // One try covers all three collectors. If general collection throws, hardware data and
            // settings are skipped for this run, yet the queue monitor below still starts.
            try
            {
                CollectAndUploadGeneralData();
                CollectAndUploadHardwareData();
                CollectAndUploadSettings();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString5());
            }

            // ...and then monitor the runtime queue for specific events 
            MonitorRuntimeQueue();
        }

        public void CollectAndUploadHardwareData()
        {
            // Processor, graphics and screen values are added first and then sent with one upload
            // call. CollectScreenInfo has no catch of its own, so its exceptions reach the caller.
            CollectProcessorInfo();
            CollectGraphicCardInfo();
            CollectScreenInfo();
            if (IsUploadActivated())
            {
                sesuDataCollector.Profile.UploadProfileData(false);
            }
        }

        private void CollectScreenInfo()
        {
            // WPF SystemParameters give sizes in device-independent units; ToString formats them
            // with the current culture.
            AddHardwareProfileValue(StringTable.GetString6(), SystemParameters.PrimaryScreenHeight.ToString());
            AddHardwareProfileValue(StringTable.GetString7(), SystemParameters.PrimaryScreenWidth.ToString());
            AddHardwareProfileValue(StringTable.GetString8(), SystemParameters.VirtualScreenHeight.ToString());
            AddHardwareProfileValue(StringTable.GetString9(), SystemParameters.VirtualScreenWidth.ToString());

        }

        private void CollectGraphicCardInfo()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.GetString10()))
                using (ManagementObjectCollection results = searcher.Get())
                foreach (ManagementBaseObject obj in results)
                {
                    // The loop stops at the first result that is a ManagementObject. If the memory
                    // property is null, its ToString throws and only a warning is logged, so no
                    // value is stored.
                    if (obj is ManagementObject mo) // only uses the first one found
                    {
                        string graphicCardVideoMemory = mo[StringTable.GetString12()].ToString();
                        AddHardwareProfileValue(StringTable.GetString11(), graphicCardVideoMemory);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString13());
            }
        }

        private void CollectProcessorInfo()
        {
            try
            {
                // Only the first processor returned is recorded, because of the break after the
                // switch.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.GetString14()))
                using (ManagementObjectCollection results = searcher.Get())
                foreach (ManagementObject mo in results)
                {
                    string processorName = mo[StringTable.GetString16()].ToString();
                    AddHardwareProfileValue(StringTable.GetString15(), processorName);

                    string processorId = mo[StringTable.GetString18()].ToString();
                    AddHardwareProfileValue(StringTable.GetString17(), processorId);

                    // The numeric property maps to one of several fixed texts, all stored under
                    // the same profile name. Any code not listed, such as 4, 7 or 8, falls to the
                    // default text.
                    switch (Convert.ToInt32(mo[StringTable.GetString19()]))
                    {
                        case 0:
                            AddHardwareProfileValue(StringTable.GetString20(), StringTable.GetString21());
                            break;
                        case 1:
                            AddHardwareProfileValue(StringTable.GetString20(), StringTable.GetString22());
                            break;
                        case 2:
                            AddHardwareProfileValue(StringTable.GetString20(), StringTable.GetString23());
                            break;
                        case 3:
                            AddHardwareProfileValue(StringTable.GetString20(), StringTable.GetString24());
                            break;
                        case 5:
                            AddHardwareProfileValue(StringTable.GetString20(), StringTable.GetString25());
                            break;
                        case 6:
                            AddHardwareProfileValue(StringTable.GetString20(), StringTable.GetString26());
                            break;
                        case 9:
                            AddHardwareProfileValue(StringTable.GetString20(), StringTable.GetString27());
                            break;
                        default:
                            AddHardwareProfileValue(StringTable.GetString20(), StringTable.GetString28());
                            break;
                    }
                    break;
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString13());
            }
        }

        private void AddHardwareProfileValue(string name, string value)
        {
            // Every hardware value is written under one shared category key.
            sesuDataCollector.Profile.CreateProfileData(StringTable.GetString29(), name, value);
        }

        public void CollectAndUploadGeneralData()
        {
            string screenScaling;
            // An empty result means scaling could not be read. In that case no scaling entry is
            // added at all, unlike the other general values, which always get one.
            screenScaling = GetScreenScaling();

            if (!string.IsNullOrEmpty(screenScaling))
            {
                AddGeneralProfileValue(StringTable.GetString30(), screenScaling);
            }
            
            AddGeneralProfileValue(StringTable.GetString31(), Environment.OSVersion.VersionString);

            AddGeneralProfileValue(StringTable.GetString32(), GetWindowsProductName());
            AddGeneralProfileValue(StringTable.GetString33(), RegistryUtilities.GetWindowsReleaseId());
            AddGeneralProfileValue(StringTable.GetString34(), Environment.Is64BitOperatingSystem.ToString(CultureInfo.InvariantCulture));
            AddGeneralProfileValue(StringTable.GetString35(), Environment.Version.ToString());
            AddGeneralProfileValue(StringTable.GetString36(), RegistryUtilities.GetClrVersionFromRegistry());
            AddGeneralProfileValue(StringTable.GetString37(), Thread.CurrentThread.CurrentCulture.Name);
            AddGeneralProfileValue(StringTable.GetString38(), TimeZoneInfo.Local.DisplayName);
            AddGeneralProfileValue(StringTable.GetString39(), GetUtcOffset());
            AddGeneralProfileValue(StringTable.GetString40(), GetCountry());
            AddGeneralProfileValue(StringTable.GetString41(), GetKeyboardLanguage());
            AddGeneralProfileValue(StringTable.GetString42(), sesuDataCollector.IsVirtualMachine.ToString(CultureInfo.InvariantCulture));
            // The stored suffix list is read back from the profile first, so AddDnsSuffixes
            // extends it rather than replacing it, and suffixes from earlier runs are kept.
            string dnsSuffixes = sesuDataCollector.Profile.GetProfileDataValue(StringTable.GetString43(), StringTable.GetString44());
            AddGeneralProfileValue(StringTable.GetString44(), AddDnsSuffixes(dnsSuffixes));
            // Adds its own two profile values directly instead of returning one.
            CollectDefaultApplicationInfo();

            AddGeneralProfileValue(StringTable.GetString45(), CheckIfUserIsInAdminGroup());
            AddGeneralProfileValue(StringTable.GetString46(), CheckInstallFolder());
            AddGeneralProfileValue(StringTable.GetString47(), GetFncClientIds());

            // The upload call comes only after every general value has been added, so one call
            // covers the whole batch.
            if (IsUploadActivated())
            {
                sesuDataCollector.Profile.UploadProfileData(false);
            }
        }

        private static string GetWindowsProductName()
        {
            try
            {
                // Asks the system branding library to format the product name; the registry
                // fallback below runs only if this call throws.
                return BrandingFormatString(StringTable.GetString48());
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString49());
                return RegistryUtilities.GetFriendlyOperatingSystemName();
            }
        }

        private string GetUtcOffset()
        {
            string value = string.Empty;

            try
            {
                // The offset is taken for a fixed January date rather than the current time, so
                // the value does not change when daylight saving starts or ends. For example, a
                // zone at +1 h in January and +2 h in July always reports 1.
                TimeSpan ts = TimeZoneInfo.Local.GetUtcOffset(new DateTime(2017, 1, 1));
                double utcOffsetHours = ts.TotalHours;
                var numberFormat = new CultureInfo(StringTable.GetString50(), false).NumberFormat;
                numberFormat.NumberDecimalDigits = 1;
                // The number format is pinned to one decimal digit, so an offset of 5 h 30 min,
                // whose TotalHours is 5.5, keeps its fraction.
                value = utcOffsetHours.ToString(StringTable.GetString51(), numberFormat);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString52());
                // On failure, an error text plus the exception message is stored as the value
                // instead of an empty string.
                value = StringTable.GetString53() + ex.Message;
            }

            return value;
        }

        private static string GetScreenScaling()
        {
            string ret = string.Empty;
            double scalingFactor = -1d;
            try
            {
                // ScreenScalingFactor can only be obtained from the UI thread
                Application.Current.Dispatcher.Invoke(delegate
                {
                    // Dispatcher.Invoke blocks this thread until the UI thread has run the
                    // delegate, so scalingFactor is already set when the check below runs.
                    scalingFactor = GetScalingFactor();
                });

                // The factor stays -1 when there is no main window or presentation source, which
                // leaves the result empty.
                if (scalingFactor > 0)
                {
                    // Rounds to the nearest quarter and expresses it as a percentage. A factor of
                    // 1.3 times 4 is 5.2, which rounds to 5, and 5 divided by 0.04 gives 125; 1.0
                    // gives 100 and 1.5 gives 150.
                    ret = Convert.ToString(
                        Convert.ToInt32(
                            Math.Round(scalingFactor * 4, 0) / 0.04
                            ), CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString54());
            }

            return ret;
        }

        private static double GetScalingFactor()
        {
            double scalingFactor = -1d;

            try
            {
                if (Application.Current?.MainWindow != null)
                {
                    PresentationSource mainWindowPresentationSource = PresentationSource.FromVisual(Application.Current.MainWindow);

                    if (mainWindowPresentationSource != null)
                    {
                        // M11 of the device transform is the horizontal ratio of device pixels to
                        // WPF units, for example 1.25 on a 120 DPI display.
                        scalingFactor = mainWindowPresentationSource.CompositionTarget.TransformToDevice.M11;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString55());
            }

            return scalingFactor;
        }

        private static string GetCountry()
        {
            string value;
            try
            {
                // Looks up the user's nation GeoID, then fills a 100-character buffer with its
                // information text in the user's default locale; the text is trimmed before it is
                // returned.
                int geoId = NativeMethods.GetUserGeoIDWrapper(NativeMethods.GeoClass.Nation);
                StringBuilder country = new StringBuilder(100);
                int lcId = NativeMethods.GetUserDefaultLCIDWrapper();
                NativeMethods.GetGeoInfoWrapper(geoId, 5, country, country.Capacity, lcId);
                value = country.ToString().Trim();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString56());
                value = StringTable.GetString53() + ex.Message;
            }

            return value;
        }

        /// <summary>
        /// Retrieves the current keyboard layout information.
        /// Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/ms646299(v=vs.85).aspx
        /// </summary>
        /// <returns>
        /// The name of the culture of the keyboard language used by the foreground window's thread.
        /// </returns>
        private static string GetKeyboardLanguage()
        {
            string ret;
            try
            {
                // Uses the thread that owns the foreground window, so the result reflects
                // whichever application is in front, not necessarily this one.
                IntPtr foregroundWindowHandle = NativeMethods.GetForegroundWindowWrapper();
                uint threadId = NativeMethods.GetWindowThreadProcessIdWrapper(foregroundWindowHandle, IntPtr.Zero);
                // For example, a layout handle of 0x04090409 masked below gives locale id 0x0409,
                // which is 1033, and CultureInfo turns that into a culture name.
                IntPtr keyboardLayout = NativeMethods.GetKeyboardLayoutWrapper(threadId);

                // Keyboard language code are stored in the 16 low bits of the keyboard layout handler
                // Reference: http://msdn.microsoft.com/en-us/library/windows/desktop/dd318693(v=vs.85).aspx
                int idLocale = keyboardLayout.ToInt32() & 0xffff;

                // if the keyboard language is not supported, the language code is zero
                if (idLocale == 0)
                {
                    ret = StringTable.GetString57();
                }
                else
                {
                    // A locale id that CultureInfo does not know throws; the catch then stores an
                    // error text instead of a name.
                    ret = new CultureInfo(idLocale).ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString58());
                ret = StringTable.GetString53() + ex.Message;
            }

            return ret;
        }
        
        private void CollectDefaultApplicationInfo()
        {
            // Both values start as the same default text, which is kept when the registry key or
            // its default value is missing.
            string value = StringTable.GetString59();
            string productVersion = StringTable.GetString59();
            string fileName;
            string filePath = string.Empty;
            RegistryKey rk = null;
            try
            {
                rk = Registry.ClassesRoot.OpenSubKey(StringTable.GetString60(), false);
                // Lowercased so the search for the extension marker below matches regardless of
                // case.
                filePath = rk?.GetValue(null).ToString().ToLowerInvariant();

                if (!string.IsNullOrEmpty(filePath))
                {
                    int extensionPosition = filePath.LastIndexOf(StringTable.GetString61());

                    // we just want to test for 1 or greater here so that we exclude the case
                    // when we have the extensionPosition == 0
                    if (extensionPosition > 0)
                    {
                        // Remove arguments and/or quotes
                        int startIndex = filePath.StartsWith(StringTable.GetString62()) ? 1 : 0;
                        // Keeps the path from just after a leading quote up to four characters
                        // from the marker, which drops a closing quote and any arguments. With a
                        // leading quote and the marker at index 20, startIndex is 1 and the length
                        // is 23, covering indices 1 to 23.
                        string finalPath = filePath.Substring(startIndex, extensionPosition + 4 - startIndex);

                        fileName = Path.GetFileName(finalPath);

                        if (!string.IsNullOrEmpty(fileName))
                        {
                            extensionPosition = fileName.LastIndexOf(StringTable.GetString61());
                            value = fileName.Substring(0, extensionPosition);
                            // The version is read from the trimmed path. If this throws, the catch
                            // replaces the version with error text, but the name already found is
                            // kept.
                            productVersion = FileVersionInfo.GetVersionInfo(finalPath).ProductVersion;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error text records the exception type, its message and the path read from
                // the registry, truncated so it fits.
                productVersion = Truncate(StringTable.GetString63() + ex.GetType() + StringTable.GetString64() + ex.Message + StringTable.GetString65() + filePath);
            }
            finally
            {
                // Closed in finally so the key handle is released even when parsing throws.
                rk?.Close();
            }

            AddGeneralProfileValue(StringTable.GetString66(), value);
            AddGeneralProfileValue(StringTable.GetString67(), productVersion);
        }

        private void AddGeneralProfileValue(string profileName, string profileValue)
        {
            sesuDataCollector.Profile.CreateProfileData(StringTable.GetString43(), profileName, profileValue);
        }

        private static string AddDnsSuffixes(string currentValue)
        {
            if (string.IsNullOrEmpty(currentValue))
            {
                // Null becomes empty so the Contains test and the concatenation below work.
                currentValue = string.Empty;
            }

            string value = currentValue;
            try
            {
                List<string> suffixes = new List<string>();
                // Suffixes are collected from every adapter, whatever its operational state.
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    IPInterfaceProperties ipProperties = adapter.GetIPProperties();
                    if (ipProperties != null)
                    {
                        if (!string.IsNullOrEmpty(ipProperties.DnsSuffix))
                        {
                            suffixes.Add(ipProperties.DnsSuffix);
                        }
                    }
                }

                foreach (string suffix in suffixes)
                {
                    // Contains is a substring test, so a suffix that already appears in the stored
                    // text is not added again. New suffixes go in front: stored "b" plus new "a"
                    // gives "a", the separator, then "b".
                    if (suffix.Length > 0 && !value.Contains(suffix))
                    {
                        value = suffix + StringTable.GetString68() + value;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the whole value, including suffixes stored earlier, is replaced by
                // the error text.
                value = Truncate(StringTable.GetString63() + ex.GetType() + StringTable.GetString69() + ex.Message);
            }

            return value;
        }

        public string CheckIfUserIsInAdminGroup()
        {
            string isAdmin = resultPrefix + StringTable.GetString70();
            try
            {
                using (WindowsIdentity current = WindowsIdentity.GetCurrent())
                {
                    Log.Information(StringTable.GetString71() + current.Name);
                    isAdmin = GetAdminGroupMembership(current.Name);
                }
            }
            catch (Exception ex)
            {
                Log.Information(ex, StringTable.GetString72());
                isAdmin = Truncate(resultPrefix + StringTable.GetString73() + ex.Message);
            }

            Log.Information(StringTable.GetString74() + isAdmin);
            return isAdmin;
        }

        private string GetAdminGroupMembership(string userName)
        {
            // This default is returned when a context exists but FindByIdentity finds no user.
            string res = resultPrefix + StringTable.GetString75();

            PrincipalContext context = null;
            try
            {
                // GetComputerDomain throws ActiveDirectoryObjectNotFoundException on a computer
                // outside a domain, which skips the domain context. A domain member whose server
                // is unreachable gets PrincipalServerDownException from the context instead. Both
                // cases are only logged.
                Domain.GetComputerDomain();          // trick to test if we're in domain
                try
                {
                    context = new PrincipalContext(ContextType.Domain);
                }
                catch (PrincipalServerDownException pse)
                {
                    Log.Information(pse, StringTable.GetString76());
                }
            }
            catch (ActiveDirectoryObjectNotFoundException ad)
            {
                Log.Information(ad, StringTable.GetString77());
            }
            catch (Exception e)
            {
                Log.Information(e, StringTable.GetString78());
            }

            // Falls back to the local machine's accounts whenever no domain context was created,
            // whatever the reason.
            if (context == null)
            {
                try
                {
                    Log.Information(StringTable.GetString79());
                    context = new PrincipalContext(ContextType.Machine);
                }
                catch (Exception ex)
                {
                    Log.Information(ex, StringTable.GetString80());
                    res = Truncate(resultPrefix + StringTable.GetString81() + ex.Message);
                }
            }

            if (context != null)
            {
                UserPrincipal user = null;
                try
                {
                    user = UserPrincipal.FindByIdentity(context, userName);
                }
                catch (Exception ex)
                {
                    Log.Information(ex, StringTable.GetString82());
                    res = Truncate(resultPrefix + StringTable.GetString83() + ex.Message);
                }

                if (user != null)
                {
                    // Once the user is found, the result starts as the non-admin text. It changes
                    // only if one of the four administrator SIDs appears among the authorization
                    // groups, which include nested groups.
                    res = StringTable.GetString84();
                    using (user)
                    using (PrincipalSearchResult<Principal> groups = user.GetAuthorizationGroups())
                    foreach (Principal group in groups)
                    {
                        var sid = group.Sid;
                        if (sid.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid) ||
                            sid.IsWellKnown(WellKnownSidType.AccountDomainAdminsSid) ||
                            sid.IsWellKnown(WellKnownSidType.AccountAdministratorSid) ||
                            sid.IsWellKnown(WellKnownSidType.AccountEnterpriseAdminsSid))
                        {
                            res = StringTable.GetString85();
                            break;
                        }
                    }
                }
            }

            // The context is disposed on every path that created one; the user object is disposed
            // by its using block.
            context?.Dispose();
            return res;
        }

        private static string CheckInstallFolder()
        {
            string value;
            try
            {
                string sesuInstallFolder = Global.GetExecutingAssemblyDirectory();
                string programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                // A case-insensitive prefix test: an install directory under the Program Files
                // path gives the positive text; otherwise the folder path itself is reported.
                if (sesuInstallFolder.StartsWith(programFilesFolder, StringComparison.CurrentCultureIgnoreCase))
                {
                    value = StringTable.GetString85();
                }
                else
                {
                    value = Truncate(StringTable.GetString86() + sesuInstallFolder);
                }
            }
            catch (Exception ex)
            {
                Log.Information(ex, StringTable.GetString87());
                value = Truncate(StringTable.GetString86() + ex.Message);
            }

            Log.Information(StringTable.GetString88() + value);
            return value;
        }

        public string GetFncClientIds()
        {
            // Reset here because ReadFncClientId only appends to these fields; without the reset,
            // ids and errors from an earlier call would be repeated.
            fncClientIds = string.Empty;  // clientIds get stored here
            fncClientIdErrors = string.Empty;  // errors get stored here

            string value;
            // Errors for single files are caught inside ReadFncClientId. Only a failure while
            // listing folders reaches the catch below, and it skips the sources not yet read.
            try
            {
                // 1.- Check own FNC Client
                { ReadFncClientId(DataCollectorFncStoragePath); }

                // 2.- Check the FNC Clients in the DAD storage folder
                var folders = Directory.GetDirectories(Constants.DADStoragePath, StringTable.GetString89());
                foreach (var folder in folders)
                {
                    ReadFncClientId(folder);
                }

                // 3.- Check the FNC Clients in the FNC storage folder
                foreach (var folder in Directory.GetDirectories(SutGlobals.FncStorageFolder, StringTable.GetString89()))
                {
                    ReadFncClientId(folder);
                }
            }
            catch (Exception ex)
            {
                Log.Information(ex, StringTable.GetString90());
                if (fncClientIdErrors.Length > 0)
                {
                    // Adds a separator only when errors are already listed, so the list never
                    // starts with one.
                    fncClientIdErrors += StringTable.GetString91();
                }

                fncClientIdErrors += StringTable.GetString92();
            }

            // The result is the id list, then a separator and the error list when there are
            // errors. For example, id "x" and error "e" give "x", the separator, "e", before
            // truncation.
            value = fncClientIds;
            if (fncClientIdErrors.Length > 0)
            {
                value = value + StringTable.GetString93() + fncClientIdErrors;
            }

            Log.Information(StringTable.GetString94() + value);
            value = Truncate(value);
            return value;
        }

        private void ReadFncClientId(string folder)
        {
            string error = string.Empty;
            // Each folder is expected to hold a file with one fixed name.
            string FNCFilePath = Path.Combine(folder, StringTable.GetString95());
            try
            {
                if (!File.Exists(FNCFilePath))
                {
                    Log.Warning(StringTable.GetString96() + FNCFilePath);
                    error = StringTable.GetString97();
                    // no need to go any further
                }

                // at most 100 Kbytes
                if (string.IsNullOrEmpty(error) && new FileInfo(FNCFilePath).Length > 102400)
                {
                    // The limit is 102400 bytes, that is 100 × 1024. A larger file is reported as
                    // an error and never read.
                    Log.Warning(StringTable.GetString98() + FNCFilePath);
                    error = StringTable.GetString99();
                    // no need to go any further
                }

                // Each check sets error, and later steps run only while error is empty, so at most
                // one error is recorded per folder.
                if (string.IsNullOrEmpty(error))
                {
                    string output = File.ReadAllText(FNCFilePath);

                    // Extract clientId from the contents of the FNC
                    string wordToSearch = StringTable.GetString100();  // Keyword corresponding to the client Id within the FNC file
                    int index = output.IndexOf(wordToSearch, 0, StringComparison.InvariantCultureIgnoreCase);
                    if (index >= 0)
                    {
                        // Extract clientId itself
                        string substring = output.Substring(index + wordToSearch.Length);
                        // The id is the text between the end of the keyword and the next end
                        // marker; both searches ignore case.
                        index = substring.IndexOf(StringTable.GetString101(), 0, StringComparison.InvariantCultureIgnoreCase);
                        if (index >= 0)
                        {
                            string clientId = substring.Substring(0, index);
                            // Substring check, so an id already contained in the list, even inside
                            // a longer id, is skipped as a duplicate.
                            if (!fncClientIds.Contains(clientId))
                            {
                                if (fncClientIds.Length > 0)
                                {
                                    fncClientIds += StringTable.GetString91();
                                }

                                fncClientIds += clientId;
                            }
                        }
                        else
                        {
                            Log.Warning(StringTable.GetString102() + FNCFilePath);
                            error = StringTable.GetString103();
                            // no need to go any further
                        }
                    }
                    else
                    {
                        Log.Warning(StringTable.GetString104() + FNCFilePath);
                        error = StringTable.GetString105();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, StringTable.GetString106() + FNCFilePath);
                // Keeps the exception message and the file path, so the uploaded error shows which
                // folder failed.
                error = StringTable.GetString107() + ex.Message + StringTable.GetString108() + FNCFilePath;
            }

            if (!string.IsNullOrEmpty(error))
            {
                // Errors from every folder build up in the shared field, joined by the same
                // separator used for ids.
                if (fncClientIdErrors.Length > 0)
                {
                    fncClientIdErrors += StringTable.GetString91();
                }

                fncClientIdErrors += error;
            }
        }

        private static string Truncate(string text)
        {
            string result = text;

            // Texts of up to 410 characters pass unchanged; longer ones are cut to their first
            // 400. A 405-character text therefore stays at 405, while a 411-character one becomes
            // 400.
            if (result.Length > 410)
            {
                result = result.Substring(0, 400);
            }

            return result;
        }

        private void AddSettingsListValue(string name, List<string> values)
        {
            if (values.Count == 0)
            {
                if (sesuDataCollector.Profile.GetProfileDataValue(StringTable.GetString109(), name) != null)
                {
                    sesuDataCollector.Profile.RemoveProfileDataValue(StringTable.GetString109(), name);
                }

                return;
            }

            var sb = new StringBuilder(); // just to convert into a string separated for ;
            foreach (string s in values)
            {
                if (sb.Length > 0)
                {
                    sb.Append(';');
                }

                sb.Append(s);
            }

            string p = sb.ToString();

            if (string.IsNullOrEmpty(p))
            {
                Log.Warning(StringTable.GetString110() + name);
                p = StringTable.GetString68();
            }

            sesuDataCollector.Profile.CreateProfileData(StringTable.GetString109(), name, p);
        }

        public void CollectAndUploadSettings()
        {
            // Only settings from the four bag types accepted by IsCollectedSettingsBag are taken,
            // minus the setting types excluded by IsCollectedSetting.
            foreach (SettingsViewModelBase settingsBag in SettingsViewModel.GetInstance().Settings)
            {
                if (IsCollectedSettingsBag(settingsBag))
                {
                    foreach (RegistrySetting setting in settingsBag.Settings)
                    {
                        if (IsCollectedSetting(setting))
                        {
                            AddSesuSettingsValue(setting.SettingsName, setting.SettingsValue);
                            Log.Information(StringTable.GetString113(), setting.SettingsName, setting.SettingsValue);
                        }
                    }
                }
            }

            // The proxy-enabled flag is added outside the loop, while the proxy address setting is
            // excluded by IsCollectedSetting.
            var proxyEnabledSetting = ProxySettingsViewModel.ProxyEnabled;
            AddSesuSettingsValue(proxyEnabledSetting.SettingsName, proxyEnabledSetting.SettingsValue);
            Log.Information(StringTable.GetString113(), proxyEnabledSetting.SettingsName, proxyEnabledSetting.SettingsValue);
            try
            {
                // If drive data fails, it is only logged; the settings collected above are still
                // uploaded.
                CollectDownloadLocationSettings();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Collecting the download location's drive data failed");
            }
            if (IsUploadActivated())
            {
                sesuDataCollector.Profile.UploadProfileData(false);
            }
        }

        private static bool IsCollectedSettingsBag(SettingsViewModelBase settingsBag)
        {
            return settingsBag is LanguageSettingsViewModel ||
                   settingsBag is UpdateCheckSettingsViewModel ||
                   settingsBag is DownloadSettingsViewModel ||
                   settingsBag is DownloadFolderSettingsViewModel;
        }

        private static bool IsCollectedSetting(RegistrySetting setting)
        {
            var isCollected = true;
            // Download location is not sent as a raw path; CollectDownloadLocationSettings reports
            // facts about its drive instead.
            if (setting is DownloadLocationSetting ||
                setting is ForcedUpdateSetting ||
                setting is ProxyAddressSetting)
            {
                isCollected = false;
            }

            return isCollected;
        }

        private void CollectDownloadLocationSettings()
        {
            var downloadLocation = SettingsViewModel.GetInstance().DownloadSettings.DownloadLocation;

            // An exception from any drive query ends this method and is logged by
            // CollectAndUploadSettings; values already added stay in the profile.
            DriveInfo drive = new DriveInfo(downloadLocation.FullName);
            string driveType = drive.DriveType.ToString();
            AddSesuSettingsValue(StringTable.GetString114(), driveType);

            // An exact case-insensitive string comparison, so a path that differs only by a
            // trailing separator counts as not the default.
            bool defaultDownloadFolderInUse = downloadLocation.FullName.Equals(DownloadLocationSetting.DefaultDownloadPath, StringComparison.OrdinalIgnoreCase);
            AddSesuSettingsValue(StringTable.GetString115(), defaultDownloadFolderInUse);

            var systemDrive = Path.GetPathRoot(Environment.SystemDirectory);
            bool onSystemDrive = downloadLocation.Root.FullName.Equals(systemDrive, StringComparison.OrdinalIgnoreCase);
            AddSesuSettingsValue(StringTable.GetString116(), onSystemDrive);

            // Integer division rounds down, so 500,107,862,016 bytes gives 465.
            var driveTotalSizeGigaBytes = drive.TotalSize / (1024L * 1024L * 1024L);
            AddSesuSettingsValue(StringTable.GetString117(), driveTotalSizeGigaBytes);

            var driveFreeSpaceGigaBytes = drive.TotalFreeSpace / (1024L * 1024L * 1024L);
            AddSesuSettingsValue(StringTable.GetString118(), driveFreeSpaceGigaBytes);

            var maxImplicitDownloadSize = DownloadSettingsViewModel.GetMaxImplicitDownloadSize();
            // long.MaxValue is reported as 0 instead of being converted. Other sizes become whole
            // megabytes, so 52,428,800 bytes gives 50.
            if (maxImplicitDownloadSize == long.MaxValue)
            {
                maxImplicitDownloadSize = 0;
            }
            else
            {
                // convert bytes to mega bytes
                maxImplicitDownloadSize = maxImplicitDownloadSize / (1024 * 1024);
            }
            AddSesuSettingsValue(StringTable.GetString119(), maxImplicitDownloadSize);
        }
        
        public void AddSesuSettingsValue(string profileName, object profileValue)
        {
            // Convert.ToString turns null into an empty string and formats numbers and bools with
            // the current culture.
            string strProfileValue = Convert.ToString(profileValue);
            sesuDataCollector.Profile.CreateProfileData(StringTable.GetString120(), profileName, strProfileValue);
        }

        public void StopRuntimeQueueMonitor()
        {
            // Only sets the flag; the loop sees it after its current sleep ends.
            stopMonitor = true;
        }

        public static int NumItemsAddedToRuntimeQueue
        {
            get => numItemsAddedToRuntimeQueue;
            private set => numItemsAddedToRuntimeQueue = value;
        }

        public int NumItemsReadFromRuntimeQueue
        {
            get => numItemsReadFromRuntimeQueue;
            private set => numItemsReadFromRuntimeQueue = value;
        }

        public int NumImplicitDownloadErrorsReadFromRuntimeQueue
        {
            get => numImplicitDownloadErrorsReadFromRuntimeQueue;
            private set => numImplicitDownloadErrorsReadFromRuntimeQueue = value;
        }
        
        public string LastValueReadFromRuntimeQueue
        {
            get => lastValueReadFromRuntimeQueue;
            private set => lastValueReadFromRuntimeQueue = value;
        }

        /// <summary>
        /// Reduce the runtime queue cycle time to make monitor cycles speed up.
        /// </summary>
        public static void SpeedupRuntimeQueueCycleTime()
        {
            // Static, so every instance's monitor loop switches to 10-second cycles from its next
            // sleep.
            runtimeQueueCycleTime = new TimeSpan(0, 0, 10);
        }

        /// <summary>
        /// Monitor the runtime queue for items that need to be added
        /// to the profile data that will be uploaded.
        /// </summary>
        public void MonitorRuntimeQueue()
        {
            // Speedup mode is checked only once, when the loop starts.
            if (Global.AreSesuCyclesInSpeedupMode())
            {
                SpeedupRuntimeQueueCycleTime();
            }

            Log.Information(StringTable.GetString121() + runtimeQueueCycleTime.TotalSeconds.ToString());
            while (!stopMonitor)
            {
                // The sleep comes before the first check, so nothing is processed until one full
                // cycle after the loop starts.
                Thread.Sleep((int)runtimeQueueCycleTime.TotalMilliseconds);
                // Processing also runs on an empty queue when a retry is pending, so a failed
                // upload is retried even if nothing new has arrived.
                if (!runtimeQueue.IsEmpty || uploadRetryPending)
                {
                    ProcessRuntimeQueue();
                }
            }

            Log.Information(StringTable.GetString122());
        }

        private void ProcessRuntimeQueue()
        {

            try
            {
                bool itemRead = false;
                // The count is taken once, so entries enqueued during the drain wait for the next
                // cycle and the loop cannot run endlessly.
                int queueItemsCount = runtimeQueue.Count;

                for (var index = 0; index < queueItemsCount; index++)
                {
                    if (runtimeQueue.TryDequeue(out RuntimeProfileEntry entry))
                    {
                        Log.Information(StringTable.GetString123(), entry.Name, entry.Value);
                        sesuDataCollector.Profile.CreateProfileData(StringTable.GetString124(), entry.Name, entry.Value);
                        SetLastValueReadFromRuntimeQueue(entry.Value);
                        NumItemsReadFromRuntimeQueue = NumItemsReadFromRuntimeQueue + 1;
                        // Entries with one particular name are also counted in a separate counter.
                        if (!string.IsNullOrEmpty(entry.Name) && entry.Name.Equals(StringTable.GetString125()))
                        {
                            NumImplicitDownloadErrorsReadFromRuntimeQueue = NumImplicitDownloadErrorsReadFromRuntimeQueue + 1;
                        }

                        itemRead = true;
                    }
                }

                // When upload is off, entries already added stay in the profile, no upload happens
                // and uploadRetryPending is left unchanged.
                if (itemRead || uploadRetryPending)
                {
                    if (IsUploadActivated())
                    {
                        Log.Information(StringTable.GetString126() + queueItemsCount.ToString() + StringTable.GetString127() + uploadRetryPending.ToString());
                        sesuDataCollector.Profile.UploadProfileData(false);
                        uploadRetryPending = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warning(StringTable.GetString128(), ex);
                // Makes the next cycle call ProcessRuntimeQueue and upload even if the queue is
                // empty. Entries dequeued before the failure are not put back.
                uploadRetryPending = true;
            }
        }

        private void SetLastValueReadFromRuntimeQueue(string value)
        {
            LastValueReadFromRuntimeQueue = value;
        }

        public void EnqueueRuntimeProfileValue(string name, string value)
        {
            if (string.IsNullOrEmpty(name))
            {
                // A name is required; the value may be null or empty.
                throw new ArgumentException(StringTable.GetString129());
            }

            runtimeQueue.Enqueue(new RuntimeProfileEntry { Name = name, Value = value });
            // Counts successful enqueues across all instances; ProcessRuntimeQueue keeps the
            // matching read counters.
            NumItemsAddedToRuntimeQueue = NumItemsAddedToRuntimeQueue + 1;
        }

        private void OnStatisticReadyToUpload(object sender, StatisticReadyToUploadEventArgs e)
        {
            // Null event args are ignored, so nothing is enqueued for them.
            if (e != null)
            {
                EnqueueRuntimeProfileValue(StringTable.GetString130(), e.NumCyclicChecksTotal.ToString());
                EnqueueRuntimeProfileValue(StringTable.GetString131(), e.NumCyclicChecksFailed.ToString());

                // The hidden-update entry is written only for a non-null list: the count, then,
                // when there are ids, a separator and the ids joined by a second separator. Ids
                // "a" and "b" give "2", the first separator, "a", the second separator, "b"; an
                // empty list gives "0".
                if (e.HiddenUpdateIds != null)
                {
                    StringBuilder hiddenIdsProfileValue = new StringBuilder();
                    hiddenIdsProfileValue.Append(e.HiddenUpdateIds.Count.ToString());
                    if (e.HiddenUpdateIds.Count > 0)
                    {
                        hiddenIdsProfileValue.Append(StringTable.GetString132());
                        for (int i = 0; i < e.HiddenUpdateIds.Count; i++)
                        {
                            hiddenIdsProfileValue.Append(e.HiddenUpdateIds[i]);
                            if (i < e.HiddenUpdateIds.Count - 1)
                            {
                                hiddenIdsProfileValue.Append(StringTable.GetString133());
                            }
                        }
                    }

                    EnqueueRuntimeProfileValue(StringTable.GetString134(), hiddenIdsProfileValue.ToString());
                }
            }
        }

        #endregion  // methods

        #region subclasses

        /// <summary>
        /// Holds one name and value pair from the moment it is enqueued until ProcessRuntimeQueue
        /// writes it into the profile.
        /// </summary>
        private sealed class RuntimeProfileEntry
        {
            public string Name { get; internal set; }

            public string Value { get; internal set; }
        }

        #endregion  // subclasses
    }
}
