/*
 * Declares the members that COM clients call on the wrapper's QlmLicense: defining a product,
 * checking a license key and reading its status and terms, storing and deleting keys on this
 * machine, license server calls for activation, release, customers and versions, reading server
 * results back, and settings for key storage, logging and proxy. Each member but Message has a
 * namesake on QlmLicenseLib's QlmLicense. The example and tests call DefineProduct first on each
 * instance, then validate a key or call the server, and read each server answer through
 * ParseResults.
 */
namespace QlmWrapper {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The dual interface through which COM clients reach QlmLicense, which generates no class
	/// interface. Its GUID and member order, the same as the class's, form the binary contract.
	/// </summary>
	[Guid("6E2D0C4B-8F1A-4B7E-9C35-2A7D91E4F0B8")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IQlmLicense {
		// Methods
		void Message(String msg);
		/// <summary>
		/// The tests read productID, majorVersion and minorVersion back through ProductID,
		/// MajorVersion and MinorVersion. Each test gives persistenceKey a new value, and with it
		/// the stored keys it finds.
		/// </summary>
		bool DefineProduct(int productID, string productName, int majorVersion, int minorVersion, string encryptionKey, string persistenceKey);
		/// <summary>
		/// The keys come back through ref arguments, so a key that is not found leaves the caller's
		/// value in place; the tests start both at a sentinel and check that one deleted key leaves
		/// it unchanged. Returns false when no keys are stored.
		/// </summary>
		bool ReadKeys(ref string activationKey, ref string computerKey);
		string ValidateLicenseEx(string licenseKey, string computerID);
		/// <summary>
		/// Returns a message, not a verdict; the tests read the outcome afterwards with GetStatus,
		/// so GetStatus depends on one of these two having run.
		/// </summary>
		string ValidateLicense(string licenseKey);
		ELicenseStatus GetStatus();
		bool IsLicenseKeyRevoked(string webServiceUrl, string activationKey);
		bool IsIllegalComputer(string webServiceUrl, string activationKey, string computerKey, string computerID, string computerName, string qlmVersion, out string errorMessage);
		bool Ping(string webServiceUrl, out string response, out DateTime serverDate);
		void StoreKeys(string activationKey, string computerKey);
		bool IsFeatureEnabled(int featureID);
		bool IsFeatureEnabledEx(int featureSet, int featureID);
		int GetFeatures(int featureSet);
		bool IsEvaluation();
		bool IsValid();
		string CreateComputerBoundTrialKey(string webServiceUrl, string computerID, string computerName, string email, string features, string affiliateID, string userData1, out string response);
		/// <summary>
		/// The ActivateLicense variants return nothing; the server's answer comes only through
		/// response, which ParseResults reads into a LicenseInfo, as the example does.
		/// </summary>
		void ActivateLicense(string webServiceUrl, string activationKey, string computerID, string computerName, string qlmVersion, string userData1, out string response);
		void ActivateLicenseEx(string webServiceUrl, string activationKey, string computerID, string computerName, string qlmVersion, string userData1, string affiliateID, out string response);
		void ActivateLicenseForUser(string webServiceUrl, string activationKey, string email, string computerID, string computerName, string qlmVersion, string userData1, string affiliateID, out string response);
		void ActivateLicenseForUserEx(string webServiceUrl, string activationKey, string email, string computerID, string computerName, string qlmVersion, string userData1, string affiliateID, EComputerType computerType, out string response);
		void ReleaseLicense(string webServiceUrl, string activationKey, string computerID, out string response);
		void AddUser(string webServiceUrl, string customerName, string customerEmail, string customerPhone, string customerFax, string customerMobile, string customerCompany, string customerAddress1, string customerAddress2, string customerCity, string customerState, string customerZip, string customerCountry, string customerIP, string customerNotes, bool includeInMailList, out string response);
		void AddUserEx(string webServiceUrl, string customerName, string customerEmail, string customerPhone, string customerFax, string customerMobile, string customerCompany, string customerAddress1, string customerAddress2, string customerCity, string customerState, string customerZip, string customerCountry, string customerIP, string customerNotes, bool includeInMailList, string affiliateID, bool updateIfExists, out string response);
		/// <summary>
		/// Unlike AddUser and AddUserEx, it takes the customer as one IQlmCustomerInfo record
		/// instead of separate fields, and it returns whether the call succeeded.
		/// </summary>
		bool AddUserEx2(string webServiceUrl, IQlmCustomerInfo customerInfo, bool updateIfExists, out string response);
		void UpdateUser(string webServiceUrl, string previousEmail, string customerName, string customerEmail, string customerPhone, string customerFax, string customerMobile, string customerCompany, string customerAddress1, string customerAddress2, string customerCity, string customerState, string customerZip, string customerCountry, string customerIP, string customerNotes, bool includeInMailList, out string response);
		void UpdateUserEx(string webServiceUrl, string previousEmail, string customerName, string customerEmail, string customerPhone, string customerFax, string customerMobile, string customerCompany, string customerAddress1, string customerAddress2, string customerCity, string customerState, string customerZip, string customerCountry, string customerIP, string customerNotes, bool includeInMailList, string affiliateID, out string response);
		void IsLicenseKeyValid(string webServiceUrl, string activationKey, out string response);
		bool IsLicenseKeyActivated(string webServiceUrl, string activationKey, string computerID, out string errorMsg);
		/// <summary>
		/// licenseInfo is filled in place, so the caller must pass an instance, as the example does
		/// with new LicenseInfo(). The tests show a false return when the result carries an
		/// ErrorMessage, which is then also copied into message.
		/// </summary>
		bool ParseResults(string results, ref ILicenseInfo licenseInfo, ref string message);
		/// <summary>
		/// Takes the concrete LicenseInfo rather than the interface, and not by ref, so it fills
		/// the object it is given.
		/// </summary>
		bool ParseResultsEx(string results, LicenseInfo licenseInfo, ref string message);
		string GetUserData(string webServiceUrl, string activationKey, out string response);
		string GetUserDataFromActivationLog(string webServiceUrl, string activationKey, string computerID, out string response);
		string GetLatestVersion(string webServiceUrl, int productID, int majorVersion, int minorVersion, out string downloadUrl, out string notes, out string response);
		string GetLatestEligibleVersion(string webServiceUrl, string activationKey, string computerKey, int productID, int majorVersion, int minorVersion, out string downloadUrl, out string notes, out string response);
		IQlmCustomerInfo GetCustomerInfo(string webServiceUrl, string activationKey);
		void DeleteKeys();
		/// <summary>
		/// COM has no overloading, so the exported type library gives this second DeleteKeys a
		/// decorated name, such as DeleteKeys_2, and COM clients must call it by that name.
		/// </summary>
		bool DeleteKeys(out string errorMessage);
		bool DeleteKeysEx(bool deleteActivationKey, bool deleteComputerKey, bool deleteProxySettings, bool deleteFloatingSettings, out string errorMessage);
		DateTime GetMaintenancePlanRenewalDate(string webServiceUrl, string activationKey);
		void LoadSettings(string settingsXmlFile);

		// Properties
		string Version { get; }
		int DaysLeft { get; }
		string DefaultWebServiceUrl { get; set; }
		ELicenseType LicenseType { get; }
		string PublicKey { get; set; }
		string CommunicationEncryptionKey { get; set; }
		EStoreKeysTo StoreKeysLocation { get; set; }
		string AdminEncryptionKey { get; set; }
		int Duration { get; }
		int Features { get; }
		int ProductID { get; }
		int MajorVersion { get; }
		int MinorVersion { get; }
		DateTime ExpiryDate { get; }
		/// <summary>
		/// LogFile and ProxyPassword have setters only, so COM clients can write them but never
		/// read them back.
		/// </summary>
		string LogFile { set; }
		int NumberOfLicenses { get; }
		string ProxyUser { get; set; }
		string ProxyPassword { set; }
		string ProxyDomain { get; set; }
		string ProxyHost { get; set; }
		int ProxyPort { get; set; }
		bool UseProxyServer { get; set; }
		bool EnableClientLanguageDetection { get; set; }
		bool EvaluationPerUser { get; set; }
		bool LimitTerminalServerInstances { get; set; }
		/// <summary>
		/// When true, ReadKeys tries the per-machine keys before the per-user ones; the tests check
		/// that the per-user keys win while it is false.
		/// </summary>
		bool FavorMachineLevelLicenseKey { get; set; }
		bool ReadPreviousVersionKeys { get; set; }
		/// <summary>
		/// ReadKeys reads both levels whatever this holds, as the tests show, so it decides only
		/// where StoreKeys writes and DeleteKeys clears; the tests set EStoreKeysPerUserAndMachine
		/// before DeleteKeys to clear both.
		/// </summary>
		EStoreKeysOptions StoreKeysOptions { get; set; }
	}
}
