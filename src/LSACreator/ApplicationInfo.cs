/*
 * Holds the program's process-wide identity, data paths, UI culture and licence state. Licences
 * registered from a file or from a code both pass through RegisterLicense, which checks the parsed
 * licence, saves it and only then assigns License, raising LicenseChanged. GetLocalLicense only
 * reads and validates the saved file and leaves assigning License to the caller. The free-licence
 * list is loaded lazily from a local copy, kept in memory, and replaced and saved again by
 * RefreshFreewareLicenseList. Network failures surface as LicenseServiceUnavailableException, and
 * refused input as UserException.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using LSACreator.Licensing;
using TBS;
using TBS.User;

namespace LSACreator
{
    public static class ApplicationInfo
    {
        public const string WebsiteAddress = "https://www.vendor.example/lsa";

        // The vendor's licence service: POST <address>/register (form field "code") answers the licence file,
        // a 4xx status refuses the code; GET <address>/freeware answers <Licenses><License>...</License></Licenses>.
        private static readonly string LicenseServiceAddress = ConfigurationManager.AppSettings["LicenseServiceAddress"] ?? "https://www.vendor.example/lsa/license";

        /// <summary>
        /// Every assignment in this class goes through the License property, so LicenseChanged
        /// fires each time.
        /// </summary>
        private static License s_license;

        /// <summary>
        /// Null until FreeLicenses is first read or a refresh succeeds.
        /// </summary>
        private static List<License> s_freeLicenses;

        public static event Action<License> LicenseChanged;

        public static string ProductName => "LSACreator";

        public static Version ProductVersion => typeof(ApplicationInfo).Assembly.GetName().Version;

        public static string ProductFullName => ProductName + " " + ProductVersion;

        /// <summary>
        /// The per-user application data folder; the methods that write into it create it on
        /// demand.
        /// </summary>
        public static string ProgramDataPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductName);

        public static string RecentProjectConfigFilePath => Path.Combine(ProgramDataPath, "RecentProjects.txt");

        public static string ProgramPluginsDirectory => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");

        public static string ProgramRegistryKey => @"Software\" + ProductName;

        private static string LicenseFilePath => Path.Combine(ProgramDataPath, "License.xml");

        private static string FreeLicensesFilePath => Path.Combine(ProgramDataPath, "FreeLicenses.xml");

        public static CultureInfo UICulture
        {
            get => Thread.CurrentThread.CurrentUICulture;
            set
            {
                // Setting the default as well makes threads started later use the same UI
                // language; threads already running keep theirs.
                Thread.CurrentThread.CurrentUICulture = value;
                CultureInfo.DefaultThreadCurrentUICulture = value;
            }
        }

        public static License License
        {
            get => s_license;
            set
            {
                s_license = value;
                // Raised on every assignment, even when the value is unchanged or null, so
                // subscribers must handle null, which means the licence was removed.
                LicenseChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// Also true for a loaded licence that is unsigned or has since expired, because IsValid
        /// checks the clock on each read.
        /// </summary>
        public static bool IsFreewareVersion => License == null || !License.IsValid;

        public static IEnumerable<License> FreeLicenses
        {
            get
            {
                if (s_freeLicenses == null)
                {
                    // A missing file gives an empty list. A malformed file lets the parse
                    // exception escape and leaves the field null, so the next read tries again.
                    s_freeLicenses = File.Exists(FreeLicensesFilePath) ? ReadLicenseList(File.ReadAllText(FreeLicensesFilePath)) : new List<License>();
                }
                return s_freeLicenses;
            }
        }

        public static void OpenWebsite()
        {
            Process.Start(WebsiteAddress);
        }

        public static License GetLocalLicense()
        {
            // No saved licence means freeware, reported by returning null rather than by throwing.
            if (!File.Exists(LicenseFilePath))
            {
                return null;
            }
            try
            {
                License license = License.Parse(File.ReadAllText(LicenseFilePath));
                // An expired or badly signed file stays on disk but is treated as absent.
                return license.IsValid ? license : null;
            }
            catch (Exception ex) when (ex is XmlException || ex is FormatException)
            {
                // Bad XML or an unparsable date counts as no licence; errors reading the file
                // itself are not caught.
                return null;
            }
        }

        public static void RegisterLicenseFromFile(string path)
        {
            // The file's text gets the same checks as a licence fetched with a code; I/O errors
            // propagate unwrapped.
            RegisterLicense(File.ReadAllText(path));
        }

        public static void RegisterLicenseUsingCode(string code)
        {
            string licenseXml;
            try
            {
                using (WebClient client = CreateLicenseServiceClient())
                {
                    // The reply body is decoded as UTF-8 whatever charset the response declares,
                    // then treated as licence XML.
                    licenseXml = Encoding.UTF8.GetString(client.UploadValues(LicenseServiceAddress + "/register", new NameValueCollection { { "code", code } }));
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response && (int)response.StatusCode >= 400 && (int)response.StatusCode < 500)
            {
                // A 4xx answer means the service refused the code itself, so the user sees an
                // invalid-key message; this filtered handler is tried before the general one
                // below.
                throw new UserException(ExceptionNames.InvalidLicenseKeyException, ex);
            }
            catch (WebException ex)
            {
                // Any other web failure, such as a 5xx answer, a time-out or no connection, is
                // reported as the service being unavailable.
                throw new LicenseServiceUnavailableException(ex);
            }
            // The downloaded XML can still be refused here, by the same checks used for a licence
            // file.
            RegisterLicense(licenseXml);
        }

        public static void RemoveLocalLicense()
        {
            if (File.Exists(LicenseFilePath))
            {
                File.Delete(LicenseFilePath);
            }
            // Assigning null raises LicenseChanged, so listeners can switch to freeware.
            License = null;
        }

        public static void RefreshFreewareLicenseList()
        {
            string listXml;
            try
            {
                using (WebClient client = CreateLicenseServiceClient())
                {
                    listXml = client.DownloadString(LicenseServiceAddress + "/freeware");
                }
            }
            catch (WebException ex)
            {
                throw new LicenseServiceUnavailableException(ex);
            }
            // Parsing comes first, so if it throws, neither the cached list nor the saved copy
            // changes.
            s_freeLicenses = ReadLicenseList(listXml);
            Directory.CreateDirectory(ProgramDataPath);
            File.WriteAllText(FreeLicensesFilePath, listXml);
        }

        private static void RegisterLicense(string licenseXml)
        {
            License license;
            try
            {
                license = License.Parse(licenseXml);
            }
            catch (Exception ex) when (ex is XmlException || ex is FormatException)
            {
                // Bad XML and an unparsable SubscriptionEnd date both become an invalid-licence
                // message.
                throw new UserException(ExceptionNames.InvalidLicenseException, ex);
            }
            // The signature is checked before expiry, so an unsigned licence never gets the expiry
            // message with its claimed date.
            if (!license.HasValidSignature)
            {
                throw new UserException(ExceptionNames.InvalidLicenseException);
            }
            if (license.IsExpired)
            {
                // SubscriptionEnd has a value here, because IsExpired is only true when it does.
                throw new UserException(ExceptionNames.LicenseSubscriptionExpiredExceptionF.ErrorSafeFormat(license.SubscriptionEnd.Value));
            }
            Directory.CreateDirectory(ProgramDataPath);
            // The received text is saved unchanged, so GetLocalLicense later reparses and
            // re-verifies exactly what was accepted; saving before the assignment means
            // LicenseChanged listeners find the licence already on disk.
            File.WriteAllText(LicenseFilePath, licenseXml);
            License = license;
        }

        private static List<License> ReadLicenseList(string listXml)
        {
            // Only direct License children of the root are read. A bad signature doesn't throw, so
            // the list can hold invalid licences for callers to filter by IsValid.
            return XElement.Parse(listXml).Elements("License").Select(x => new License(x)).ToList();
        }

        private static WebClient CreateLicenseServiceClient()
        {
            // Each call returns a new client that the caller must dispose; the User-Agent carries
            // the product name and version.
            WebClient client = new TBS.Net.TimeoutWebClient();
            client.Encoding = Encoding.UTF8;
            client.Headers["User-Agent"] = ProductFullName;
            return client;
        }
    }
}
