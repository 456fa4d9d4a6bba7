// A stand-in for the licensing library, written from the wrapper's calls. It issues and accepts
// no license key, and its license server refuses every request without contacting anything. Only
// the key store on this machine, the settings and the reading of results do real work.
namespace QlmLicenseLib {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Linq;
	using Microsoft.Win32;

	public class QlmLicense {
		string productName, encryptionKey, persistenceKey;
		int status;

		public bool DefineProduct(int productID, string productName, int majorVersion, int minorVersion, string encryptionKey, string persistenceKey) {
			ProductID = productID;
			this.productName = productName;
			MajorVersion = majorVersion;
			MinorVersion = minorVersion;
			this.encryptionKey = encryptionKey;
			this.persistenceKey = persistenceKey;
			return true;
		}

		// The license check: no key is valid here, so everything a valid key would give stays at
		// its default.

		public string ValidateLicense(string licenseKey) {
			return ValidateLicenseEx(licenseKey, null);
		}

		public string ValidateLicenseEx(string licenseKey, string computerID) {
			// This stub never accepts a key: any non-empty key gives the invalid status and
			// computerID is ignored, while the library checks the key against the product set by
			// DefineProduct and can accept it. IsValid and the feature checks below are fixed at
			// false for the same reason.
			status = string.IsNullOrEmpty(licenseKey) ? 0 : 8;
			return status == 0 ? "No license key was found." : "The license key is invalid.";
		}

		public int GetStatus() { return status; }
		public bool IsValid() { return false; }
		public bool IsEvaluation() { return false; }
		public bool IsFeatureEnabled(int featureID) { return false; }
		public bool IsFeatureEnabledEx(int featureSet, int featureID) { return false; }
		public int GetFeatures(int featureSet) { return 0; }

		// The key store: a file per user and per machine, or the registry under
		// Software\persistenceKey in CurrentUser and LocalMachine.

		public void StoreKeys(string activationKey, string computerKey) {
			foreach (bool machine in Levels()) Save(machine, new[] { activationKey, computerKey });
		}

		public bool ReadKeys(ref string activationKey, ref string computerKey) {
			foreach (bool machine in FavorMachineLevelLicenseKey ? new[] { true, false } : new[] { false, true }) {
				string[] keys = Load(machine);
				if (keys == null) continue;
				if (!string.IsNullOrEmpty(keys[0])) activationKey = keys[0];
				if (!string.IsNullOrEmpty(keys[1])) computerKey = keys[1];
				return true;
			}
			return false;
		}

		public void DeleteKeys() {
			string errorMessage;
			DeleteKeys(out errorMessage);
		}

		public bool DeleteKeys(out string errorMessage) {
			return DeleteKeysEx(true, true, false, false, out errorMessage);
		}

		/// <summary>
		/// No proxy or floating settings are stored here, so those two flags change nothing.
		/// </summary>
		public bool DeleteKeysEx(bool deleteActivationKey, bool deleteComputerKey, bool deleteProxySettings, bool deleteFloatingSettings, out string errorMessage) {
			errorMessage = null;
			try {
				foreach (bool machine in Levels()) {
					string[] keys = Load(machine);
					if (keys == null) continue;
					if (deleteActivationKey) keys[0] = null;
					if (deleteComputerKey) keys[1] = null;
					Save(machine, keys);
				}
				return true;
			} catch (Exception e) {
				errorMessage = e.Message;
				return false;
			}
		}

		IEnumerable<bool> Levels() {
			if ((StoreKeysOptions & EStoreKeysOptions.EStoreKeysPerUser) != 0) yield return false;
			if ((StoreKeysOptions & EStoreKeysOptions.EStoreKeysPerMachine) != 0) yield return true;
		}

		string KeyFile(bool machine) {
			return Path.Combine(Environment.GetFolderPath(machine ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData), persistenceKey + ".keys");
		}

		RegistryKey Root(bool machine) {
			return machine ? Registry.LocalMachine : Registry.CurrentUser;
		}

		string[] Load(bool machine) {
			if (StoreKeysLocation == EStoreKeysTo.EFile) {
				string path = KeyFile(machine);
				return File.Exists(path) ? File.ReadAllLines(path) : null;
			}
			using (RegistryKey key = Root(machine).OpenSubKey(@"Software\" + persistenceKey)) {
				return key == null ? null : new[] { (string)key.GetValue("ActivationKey"), (string)key.GetValue("ComputerKey") };
			}
		}

		/// <summary>
		/// Writes both keys to one place, and removes the place once neither is left.
		/// </summary>
		void Save(bool machine, string[] keys) {
			bool empty = string.IsNullOrEmpty(keys[0]) && string.IsNullOrEmpty(keys[1]);
			if (StoreKeysLocation == EStoreKeysTo.EFile) {
				string path = KeyFile(machine);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				if (empty) File.Delete(path); else File.WriteAllLines(path, keys);
			} else if (empty) {
				Root(machine).DeleteSubKeyTree(@"Software\" + persistenceKey, false);
			} else {
				using (RegistryKey key = Root(machine).CreateSubKey(@"Software\" + persistenceKey)) {
					key.SetValue("ActivationKey", keys[0] ?? "");
					key.SetValue("ComputerKey", keys[1] ?? "");
				}
			}
		}

		public void LoadSettings(string settingsXmlFile) {
			XmlProperties.Fill(this, XElement.Load(settingsXmlFile));
		}

		// The license server: every call is refused at once.

		/// <summary>
		/// Returns a LicenseInfo result whose ErrorMessage names the operation and the url, and
		/// appends that message to LogFile when it is set.
		/// </summary>
		string Refuse(string webServiceUrl, [CallerMemberName] string operation = null) {
			// The stub builds every server response here without contacting webServiceUrl, unlike
			// the library, which sends the request to the license web service at that url and
			// returns its reply.
			string text = operation + " was refused by the license server at " + webServiceUrl + ".";
			if (!string.IsNullOrEmpty(LogFile)) File.AppendAllText(LogFile, text + Environment.NewLine);
			return new XElement("LicenseInfo", new XElement("ErrorMessage", text)).ToString();
		}

		public void ActivateLicense(string webServiceUrl, string activationKey, string computerID, string computerName, string qlmVersion, string userData1, out string response) {
			response = Refuse(webServiceUrl);
		}

		public void ActivateLicenseEx(string webServiceUrl, string activationKey, string computerID, string computerName, string qlmVersion, string userData1, string affiliateID, out string response) {
			response = Refuse(webServiceUrl);
		}

		public void ActivateLicenseForUser(string webServiceUrl, string activationKey, string email, string computerID, string computerName, string qlmVersion, string userData1, string affiliateID, out string response) {
			response = Refuse(webServiceUrl);
		}

		public void ActivateLicenseForUserEx(string webServiceUrl, string activationKey, string email, string computerID, string computerName, string qlmVersion, string userData1, string affiliateID, EComputerType computerType, out string response) {
			response = Refuse(webServiceUrl);
		}

		public void ReleaseLicense(string webServiceUrl, string activationKey, string computerID, out string response) {
			response = Refuse(webServiceUrl);
		}

		public string CreateComputerBoundTrialKey(string webServiceUrl, string computerID, string computerName, string email, string features, string affiliateID, string userData1, out string response) {
			response = Refuse(webServiceUrl);
			return "";
		}

		public void IsLicenseKeyValid(string webServiceUrl, string activationKey, out string response) {
			response = Refuse(webServiceUrl);
		}

		public bool IsLicenseKeyActivated(string webServiceUrl, string activationKey, string computerID, out string errorMsg) {
			errorMsg = Refuse(webServiceUrl);
			return false;
		}

		public bool IsLicenseKeyRevoked(string webServiceUrl, string activationKey) {
			Refuse(webServiceUrl);
			return true;
		}

		public bool IsIllegalComputer(string webServiceUrl, string activationKey, string computerKey, string computerID, string computerName, string qlmVersion, out string errorMessage) {
			errorMessage = Refuse(webServiceUrl);
			return true;
		}

		public bool Ping(string webServiceUrl, out string response, out DateTime serverDate) {
			response = Refuse(webServiceUrl);
			serverDate = DateTime.MinValue;
			return false;
		}

		public string GetUserData(string webServiceUrl, string activationKey, out string response) {
			response = Refuse(webServiceUrl);
			return "";
		}

		public string GetUserDataFromActivationLog(string webServiceUrl, string activationKey, string computerID, out string response) {
			response = Refuse(webServiceUrl);
			return "";
		}

		public string GetLatestVersion(string webServiceUrl, int productID, int majorVersion, int minorVersion, out string downloadUrl, out string notes, out string response) {
			downloadUrl = notes = "";
			response = Refuse(webServiceUrl);
			return "";
		}

		public string GetLatestEligibleVersion(string webServiceUrl, string activationKey, string computerKey, int productID, int majorVersion, int minorVersion, out string downloadUrl, out string notes, out string response) {
			downloadUrl = notes = "";
			response = Refuse(webServiceUrl);
			return "";
		}

		public DateTime GetMaintenancePlanRenewalDate(string webServiceUrl, string activationKey) {
			Refuse(webServiceUrl);
			return DateTime.MinValue;
		}

		public void AddUser(string webServiceUrl, string customerName, string customerEmail, string customerPhone, string customerFax, string customerMobile, string customerCompany, string customerAddress1, string customerAddress2, string customerCity, string customerState, string customerZip, string customerCountry, string customerIP, string customerNotes, bool includeInMailList, out string response) {
			response = Refuse(webServiceUrl);
		}

		public void AddUserEx(string webServiceUrl, string customerName, string customerEmail, string customerPhone, string customerFax, string customerMobile, string customerCompany, string customerAddress1, string customerAddress2, string customerCity, string customerState, string customerZip, string customerCountry, string customerIP, string customerNotes, bool includeInMailList, string affiliateID, bool updateIfExists, out string response) {
			response = Refuse(webServiceUrl);
		}

		public bool AddUserEx2(string webServiceUrl, IQlmCustomerInfo customerInfo, bool updateIfExists, out string response) {
			response = Refuse(webServiceUrl);
			return false;
		}

		public void UpdateUser(string webServiceUrl, string previousEmail, string customerName, string customerEmail, string customerPhone, string customerFax, string customerMobile, string customerCompany, string customerAddress1, string customerAddress2, string customerCity, string customerState, string customerZip, string customerCountry, string customerIP, string customerNotes, bool includeInMailList, out string response) {
			response = Refuse(webServiceUrl);
		}

		public void UpdateUserEx(string webServiceUrl, string previousEmail, string customerName, string customerEmail, string customerPhone, string customerFax, string customerMobile, string customerCompany, string customerAddress1, string customerAddress2, string customerCity, string customerState, string customerZip, string customerCountry, string customerIP, string customerNotes, bool includeInMailList, string affiliateID, out string response) {
			response = Refuse(webServiceUrl);
		}

		public IQlmCustomerInfo GetCustomerInfo(string webServiceUrl, string activationKey) {
			Refuse(webServiceUrl);
			return new QlmCustomerInfo();
		}

		// The reading of results.

		/// <summary>
		/// Fills li from a LicenseInfo result. Returns true when it parsed and carries no
		/// ErrorMessage; message gets that ErrorMessage, or the parse error.
		/// </summary>
		public bool ParseResults(string results, ref ILicenseInfo li, ref string message) {
			if (!XmlProperties.Parse(li, results, ref message)) return false;
			message = li.ErrorMessage;
			return string.IsNullOrEmpty(message);
		}

		public bool ParseResultsEx(string results, ILicenseInfo li, out string message) {
			message = null;
			return ParseResults(results, ref li, ref message);
		}

		public string Version { get { return typeof(QlmLicense).Assembly.GetName().Version.ToString(); } }
		public int ProductID { get; private set; }
		public int MajorVersion { get; private set; }
		public int MinorVersion { get; private set; }
		public int DaysLeft { get; }
		public int Duration { get; }
		public int Features { get; }
		public int NumberOfLicenses { get; }
		public int LicenseType { get; }
		public DateTime ExpiryDate { get; }

		public string DefaultWebServiceUrl { get; set; }
		public string PublicKey { get; set; }
		public string CommunicationEncryptionKey { get; set; }
		public string AdminEncryptionKey { get; set; }
		public string LogFile { get; set; }
		public EStoreKeysTo StoreKeysLocation { get; set; }
		public EStoreKeysOptions StoreKeysOptions { get; set; } = EStoreKeysOptions.EStoreKeysPerUser;
		public bool FavorMachineLevelLicenseKey { get; set; }
		public bool ReadPreviousVersionKeys { get; set; }
		public bool EvaluationPerUser { get; set; }
		public bool LimitTerminalServerInstances { get; set; }
		public bool EnableClientLanguageDetection { get; set; }
		public bool UseProxyServer { get; set; }
		public string ProxyHost { get; set; }
		public int ProxyPort { get; set; }
		public string ProxyUser { get; set; }
		public string ProxyPassword { get; set; }
		public string ProxyDomain { get; set; }
	}
}
