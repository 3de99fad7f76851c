// Stand-in for JaldeMex.SesuBrick / JaldeMex.SesuBrick.DAD, the maker's update client
// (the updates offered for the installed products and their download and installation).
// The update server's stand-in (the feed) is in UpdateServer.cs.
// A download really copies the file that DownloadAddress names (a path, a file:// URL or an
// http(s):// URL, the latter through the proxy when one is given) in chunks on a background thread.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using JaldeMex.SesuBrick.DAD;

namespace JaldeMex.SesuBrick.DAD
{
    /// <summary>
    ///     The stages that a download (and an installation) goes through.
    /// </summary>
    public enum DownloadStage
    {
        AttemptingToDownloadFile,
        DownloadingFile,
        ValidatingFile,
        Done,

        /// <summary>
        ///     Raised when the download was stopped by CancelDownloadAsap (the caller keeps it as paused).
        /// </summary>
        DownloadingPrerequisites,

        DecompressingFile,
        Error,

        /// <summary>
        ///     Raised when the download was stopped by AbortDownload (the reason is in ErrorsDuringLastDownload).
        /// </summary>
        Cancelled,

        Unused
    }

    /// <summary>
    ///     What StartDownload did.
    /// </summary>
    public enum StartDownloadResult
    {
        /// <summary>The download runs; its stages follow through DownloadProgress.</summary>
        InProgress,

        /// <summary>The update can't be downloaded by the client (a web update).</summary>
        DownloadNotSupported,

        /// <summary>The target folder could not be created.</summary>
        CreateDirectoryFullPermissionsMissing,

        /// <summary>The previous download of this update has not finished yet; ask again later.</summary>
        PreviousDownloadNotFinished
    }

    public enum SeverityType
    {
        Important,
        Recommended,
        Optional
    }

    public enum UpdateType
    {
        /// <summary>Downloaded and installed on the user's request.</summary>
        Normal,

        /// <summary>Has to be installed.</summary>
        Forced,

        /// <summary>Is got from a web page (DownloadAddress); the client can't download it.</summary>
        WebUpdate
    }

    /// <summary>
    ///     The proxy that the client goes through (address such as "host:port" or "http://host:port").
    /// </summary>
    public sealed class ProxyDescription
    {
        public ProxyDescription(string proxyAddress, NetworkCredential proxyCredential)
        {
            ProxyAddress = proxyAddress;
            ProxyCredential = proxyCredential;
        }

        public string ProxyAddress { get; }

        public NetworkCredential ProxyCredential { get; }

        /// <summary>
        ///     The web proxy for this description, or null when no address is set.
        /// </summary>
        internal static IWebProxy ToWebProxy(ProxyDescription proxy)
        {
            if (proxy == null || string.IsNullOrEmpty(proxy.ProxyAddress))
            {
                return null;
            }

            return new WebProxy(proxy.ProxyAddress) { Credentials = proxy.ProxyCredential };
        }
    }

    public static class Constants
    {
        /// <summary>
        ///     The product code of SESU (the updater itself).
        /// </summary>
        public static readonly Guid ProductCodeSesu = new Guid("5e5b0a1c-6d3f-4c8e-9a57-2f1d3c4b6e70");

        /// <summary>
        ///     SESU's folder in the user's local application data.
        /// </summary>
        public static readonly string SesuLocalAppDataDirectory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JaldeMex", "SoftwareUpdate");

        /// <summary>
        ///     The default folder for downloaded updates.
        /// </summary>
        public static readonly string SesuLocalDownloadDirectory = Path.Combine(SesuLocalAppDataDirectory, "Downloads");

        /// <summary>
        ///     The storage folder of the download and data clients.
        /// </summary>
        public static readonly string DADStoragePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JaldeMex", "DAD");
    }

    public sealed class DownloadProgressEventArgs : EventArgs
    {
        public DownloadProgressEventArgs(DownloadStage stage, long currentSize, long totalSize, Exception exc)
        {
            Stage = stage;
            CurrentSize = currentSize;
            TotalSize = totalSize;
            Exc = exc;
        }

        public DownloadStage Stage { get; }

        public long CurrentSize { get; }

        public long TotalSize { get; }

        public Exception Exc { get; }
    }

    /// <summary>
    ///     One update offered for an installed product.
    /// </summary>
    public interface ISesuUpdate
    {
        string Id { get; }

        string Title { get; }

        SeverityType Severity { get; }

        UpdateType UpdateType { get; }

        DateTime AvailabilityDate { get; }

        /// <summary>Size of the installer in bytes.</summary>
        long DownloadSize { get; }

        string ProductName { get; }

        string ProductVersion { get; }

        string ProductDisplayName { get; }

        string DownloadAddress { get; }

        Uri AdditionalInfoUri { get; }

        bool IsDownloadBusy { get; }

        long NumDownloadProgressEvents { get; }

        string ErrorsDuringLastDownload { get; }

        string LastTriedDownloadPath { get; }

        event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        /// <summary>
        ///     Copies the installer into folder/fileName (fileName null: the name in DownloadAddress) on a background
        ///     thread. With install, an installer already there with DownloadSize bytes is not copied again; it is
        ///     started and Done is raised when it exits; an installation always ends with Done (after Error when the
        ///     copy failed or the installer could not be started).
        /// </summary>
        StartDownloadResult StartDownload(string folder, string fileName, ProxyDescription proxy, bool install);

        void CancelDownloadAsap();

        void AbortDownload(string reason);
    }
}

namespace JaldeMex.SesuBrick
{
    /// <summary>
    ///     The update client's update.
    /// </summary>
    public sealed class MultiPlatformUpdate : ISesuUpdate
    {
        const int ChunkSize = 64 * 1024;

        volatile bool _isDownloadBusy;
        volatile bool _cancelRequested;
        volatile string _abortReason;
        long _numDownloadProgressEvents;

        public MultiPlatformUpdate(string id, string title, SeverityType severity, UpdateType updateType,
            DateTime availabilityDate, long downloadSize, string productName, string productVersion,
            string productDisplayName, string downloadAddress, Uri additionalInfoUri)
        {
            Id = id;
            Title = title;
            Severity = severity;
            UpdateType = updateType;
            AvailabilityDate = availabilityDate;
            DownloadSize = downloadSize;
            ProductName = productName;
            ProductVersion = productVersion;
            ProductDisplayName = productDisplayName;
            DownloadAddress = downloadAddress;
            AdditionalInfoUri = additionalInfoUri;
        }

        public string Id { get; }

        public string Title { get; }

        public SeverityType Severity { get; }

        public UpdateType UpdateType { get; }

        public DateTime AvailabilityDate { get; }

        public long DownloadSize { get; }

        public string ProductName { get; }

        public string ProductVersion { get; }

        public string ProductDisplayName { get; }

        public string DownloadAddress { get; }

        public Uri AdditionalInfoUri { get; }

        public bool IsDownloadBusy => _isDownloadBusy;

        public long NumDownloadProgressEvents => Interlocked.Read(ref _numDownloadProgressEvents);

        public string ErrorsDuringLastDownload { get; private set; }

        public string LastTriedDownloadPath { get; private set; }

        /// <summary>
        ///     While it returns false (nobody watches the download), the copy slows down.
        /// </summary>
        public Func<bool> ThrottleCallback { get; set; }

        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        public StartDownloadResult StartDownload(string folder, string fileName, ProxyDescription proxy, bool install)
        {
            if (UpdateType == UpdateType.WebUpdate)
            {
                return StartDownloadResult.DownloadNotSupported;
            }

            if (_isDownloadBusy)
            {
                return StartDownloadResult.PreviousDownloadNotFinished;
            }

            try
            {
                Directory.CreateDirectory(folder);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                ErrorsDuringLastDownload = "Could not create the folder " + folder + ": " + ex.Message;
                return StartDownloadResult.CreateDirectoryFullPermissionsMissing;
            }

            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Path.GetFileName(ToUri(DownloadAddress).LocalPath);
            }

            var target = Path.Combine(folder, fileName);
            LastTriedDownloadPath = target;
            ErrorsDuringLastDownload = null;
            _cancelRequested = false;
            _abortReason = null;
            _isDownloadBusy = true;
            new Thread(() => Run(target, proxy, install)) { IsBackground = true, Name = "Download " + Id }.Start();
            return StartDownloadResult.InProgress;
        }

        public void CancelDownloadAsap()
        {
            _cancelRequested = true;
        }

        public void AbortDownload(string reason)
        {
            _abortReason = reason ?? "Download aborted";
        }

        void Run(string target, ProxyDescription proxy, bool install)
        {
            try
            {
                Raise(DownloadStage.AttemptingToDownloadFile, 0, null);
                var alreadyThere = install && File.Exists(target) && new FileInfo(target).Length == DownloadSize;
                if (!alreadyThere && !Download(target, proxy))
                {
                    if (install)
                    {
                        Raise(DownloadStage.Done, 0, null);
                    }
                    return;
                }

                if (install)
                {
                    Install(target);
                }
                else
                {
                    Raise(DownloadStage.Done, DownloadSize, null);
                }
            }
            finally
            {
                _isDownloadBusy = false;
            }
        }

        /// <summary>
        ///     Copies the installer to target; true when it is there with the size that the update gives.
        /// </summary>
        bool Download(string target, ProxyDescription proxy)
        {
            long written = 0;
            try
            {
                using (var source = OpenSource(proxy))
                using (var output = new FileStream(target, FileMode.Create, FileAccess.Write))
                {
                    var buffer = new byte[ChunkSize];
                    var lastEvent = DateTime.MinValue;
                    int read;
                    while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        if (_cancelRequested || _abortReason != null)
                        {
                            break;
                        }

                        output.Write(buffer, 0, read);
                        written += read;
                        if (DownloadSize > 0 && (DateTime.Now - lastEvent).TotalMilliseconds >= 100)
                        {
                            lastEvent = DateTime.Now;
                            Raise(DownloadStage.DownloadingFile, Math.Min(written, DownloadSize), null);
                        }

                        if (ThrottleCallback != null && !ThrottleCallback())
                        {
                            Thread.Sleep(50);
                        }
                    }
                }

                if (_abortReason != null || _cancelRequested)
                {
                    File.Delete(target);
                    if (_abortReason != null)
                    {
                        ErrorsDuringLastDownload = _abortReason;
                        Raise(DownloadStage.Cancelled, written, new OperationCanceledException(_abortReason));
                    }
                    else
                    {
                        Raise(DownloadStage.DownloadingPrerequisites, written, null);
                    }
                    return false;
                }

                if (DownloadSize > 0)
                {
                    Raise(DownloadStage.DownloadingFile, Math.Min(written, DownloadSize), null);
                }
                Raise(DownloadStage.ValidatingFile, written, null);
                if (written != DownloadSize)
                {
                    File.Delete(target);
                    throw new InvalidDataException("The downloaded file has " + written + " bytes, " + DownloadSize + " were expected.");
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorsDuringLastDownload = "Download of " + DownloadAddress + " failed: " + ex.Message;
                Raise(DownloadStage.Error, written, ex);
                return false;
            }
        }

        Stream OpenSource(ProxyDescription proxy)
        {
            var uri = ToUri(DownloadAddress);
            if (uri.IsFile)
            {
                return new FileStream(uri.LocalPath, FileMode.Open, FileAccess.Read);
            }

            var request = WebRequest.Create(uri);
            var webProxy = ProxyDescription.ToWebProxy(proxy);
            if (webProxy != null)
            {
                request.Proxy = webProxy;
            }
            // closing the response stream closes the response
            return request.GetResponse().GetResponseStream();
        }

        void Install(string target)
        {
            try
            {
                using (var process = Process.Start(new ProcessStartInfo(target) { UseShellExecute = true }))
                {
                    process?.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                ErrorsDuringLastDownload = "The installer " + target + " could not be started: " + ex.Message;
                Raise(DownloadStage.Error, DownloadSize, ex);
            }
            Raise(DownloadStage.Done, DownloadSize, null);
        }

        void Raise(DownloadStage stage, long currentSize, Exception exc)
        {
            Interlocked.Increment(ref _numDownloadProgressEvents);
            DownloadProgress?.Invoke(this, new DownloadProgressEventArgs(stage, currentSize, DownloadSize, exc));
        }

        /// <summary>
        ///     A path, file URL or http URL as an absolute URI.
        /// </summary>
        internal static Uri ToUri(string address)
        {
            if (Uri.TryCreate(address, UriKind.Absolute, out var uri))
            {
                return uri;
            }
            return new Uri(Path.GetFullPath(address));
        }
    }
}
