/*
 * Gives COM clients a licensing API by forwarding to one QlmLicenseLib.QlmLicense held per
 * QlmLicense object. The enums mirror library enums and cross the boundary by numeric cast, so
 * their values, not their names, must match. Most methods pass arguments and out or ref results
 * straight through; the exceptions copy records field by field: ParseResults and ParseResultsEx
 * parse into a fresh library LicenseInfo and copy it into the caller's object, AddUserEx2 copies
 * the caller's customer into a fresh library object, and GetCustomerInfo copies the library's
 * answer into a new wrapper. Settings such as proxy, key storage and keys live on the inner
 * instance.
 */
namespace QlmWrapper {
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using QlmLicenseLib;

	/// <summary>
	/// Each nonzero member is a distinct bit, so values can be combined and tested with bitwise
	/// AND: 4 | 64 = 68 holds both EKeyDemo and EKeyExpired, and 68 matches no single member name.
	/// </summary>
	[Guid("FDA713BA-BFDE-4A84-8364-F33F0DCE841F")]
	[ComVisibleAttribute(true)]
	public enum ELicenseStatus {
		/// <summary>
		/// Zero has no bits set, so (status &amp; EKeyNotFound) is 0 for every status; test this
		/// case with equality instead.
		/// </summary>
		EKeyNotFound = 0,
		EKeyPermanent = 2,
		EKeyDemo = 4,
		EKeyInvalid = 8,
		EKeyProductInvalid = 16,
		EKeyVersionInvalid = 32,
		EKeyExpired = 64,
		EKeyTampered = 128,
		EKeyMachineInvalid = 256,
		EKeyNeedsActivation = 512,
		EKeyExceededAllowedInstances = 1024,
		EKeyRevoked = 2048
	}

	[Guid("72191092-7625-41A6-9B34-84B14C2AB395")]
	[ComVisibleAttribute(true)]
	public enum ELicenseType {
		/// <summary>
		/// PermanentGeneric and Generic share 71, so they compare equal, and .NET does not define
		/// which of the two names ToString prints for 71.
		/// </summary>
		PermanentGeneric = 71,
		Generic = 71,
		Evaluation = 69,
		Activation = 65,
		ComputerName = 67,
		UserDefined = 85
	}

	/// <summary>
	/// EUndefined is 0 and the other members are distinct bits, the same bitwise pattern as
	/// ELicenseStatus.
	/// </summary>
	[Guid("01807D75-3787-43D7-ADD6-564C39293FEE")]
	public enum EOrderStatus {
		EUndefined = 0,
		EInProgress = 1,
		EComplete = 2,
		EUpgraded = 4,
		EReleased = 8
	}

	/// <summary>
	/// Passed to the library by ActivateLicenseForUserEx through a numeric cast, so None, PC and VM
	/// must keep the library's numbers.
	/// </summary>
	[Guid("C48F45F4-461D-48B9-9D62-42489DEF4FBD")]
	public enum EComputerType {
		None = 0,
		PC = 1,
		VM = 2
	}

	/// <summary>
	/// Read and written by StoreKeysLocation through numeric casts in both directions.
	/// </summary>
	[Guid("81C8EA62-F7C7-4AF0-933C-16DC7D1F4BB5")]
	public enum EStoreKeysTo {
		EFile = 0,
		ERegistry = 1
	}

	[Guid("687D1774-3FC8-44AD-9DB2-25C2528CD210")]
	public enum EStoreKeysOptions {
		EStoreKeysPerUser = 1,
		EStoreKeysPerMachine = 2,
		/// <summary>
		/// 3 is 1 | 2, the union of the per-user and per-machine bits.
		/// </summary>
		EStoreKeysPerUserAndMachine = 3
	}

	/// <summary>
	/// Converted by number in LicenseInfo.LicenseModel and TransferLicenseInfo, so these values
	/// have to match the library's ELicenseModel.
	/// </summary>
	[Guid("0F2F4C2B-D083-4A24-AAF3-BDDBD4DF020C")]
	public enum ELicenseModel {
		none = 0,
		permanent = 1,
		trial = 2,
		subscription = 3
	}

	/// <summary>
	/// COM clients reach this class only through IQlmLicense, since ClassInterfaceType.None
	/// suppresses the generated class interface.
	/// </summary>
	[Guid("2BAA8601-35DC-4CC7-89BC-5421D2ECD8EB")]
	[ClassInterface(ClassInterfaceType.None)]
	public class QlmLicense : IQlmLicense {
		/// <summary>
		/// Created with the wrapper and never replaced; every method and property uses it, so
		/// settings made through one member are held here for the life of this wrapper.
		/// </summary>
		QlmLicenseLib.QlmLicense license = new QlmLicenseLib.QlmLicense();

		/// <summary>
		/// Shows a modal Windows Forms message box and returns only after the user closes it;
		/// nothing is forwarded to the library.
		/// </summary>
		public void Message(String msg) {
			MessageBox.Show(msg);
		}

		public bool DefineProduct(int productID, string productName, int majorVersion, int minorVersion, string encryptionKey, string persistenceKey) {
			return license.DefineProduct(productID, productName, majorVersion, minorVersion, encryptionKey, persistenceKey);
		}

		/// <summary>
		/// Both strings are ref, so whatever the library assigns overwrites the caller's variables;
		/// the bool is the library's own result.
		/// </summary>
		public bool ReadKeys(ref string activationKey, ref string computerKey) {
			return license.ReadKeys(ref activationKey, ref computerKey);
		}

		public string ValidateLicenseEx(string licenseKey, string computerID) {
			return license.ValidateLicenseEx(licenseKey, computerID);
		}

		public string ValidateLicense(string licenseKey) {
			return license.ValidateLicense(licenseKey);
		}

		/// <summary>
		/// Casts the library's int straight to ELicenseStatus without checking, so a combined bit
		/// value passes through unnamed, as described at the enum.
		/// </summary>
		public ELicenseStatus GetStatus() {
			return (ELicenseStatus)license.GetStatus();
		}

		public bool IsLicenseKeyRevoked(string webServiceUrl, string activationKey) {
			return license.IsLicenseKeyRevoked(webServiceUrl, activationKey);
		}

		public bool IsIllegalComputer(
			string webServiceUrl,
			string activationKey,
			string computerKey,
			string computerID,
			string computerName,
			string qlmVersion,
			out string errorMessage) {
			return license.IsIllegalComputer(webServiceUrl, activationKey, computerKey, computerID, computerName, qlmVersion, out errorMessage);
		}

		public bool Ping(string webServiceUrl, out string response, out DateTime serverDate) {
			return license.Ping(webServiceUrl, out response, out serverDate);
		}

		public void StoreKeys(string activationKey, string computerKey) {
			license.StoreKeys(activationKey, computerKey);
		}

		/// <summary>
		/// Takes only a feature ID; IsFeatureEnabledEx also names the feature set, matching the set
		/// argument of GetFeatures.
		/// </summary>
		public bool IsFeatureEnabled(int featureID) {
			return license.IsFeatureEnabled(featureID);
		}

		public bool IsFeatureEnabledEx(int featureSet, int featureID) {
			return license.IsFeatureEnabledEx(featureSet, featureID);
		}

		public int GetFeatures(int featureSet) {
			return license.GetFeatures(featureSet);
		}

		public bool IsEvaluation() {
			return license.IsEvaluation();
		}

		public bool IsValid() {
			return license.IsValid();
		}

		public string CreateComputerBoundTrialKey(
			string webServiceUrl,
			string computerID,
			string computerName,
			string email,
			string features,
			string affiliateID,
			string userData1,
			out string response) {
			return license.CreateComputerBoundTrialKey(webServiceUrl, computerID, computerName, email, features, affiliateID, userData1, out response);
		}

		/// <summary>
		/// The method is void, so the outcome comes back only in response.
		/// </summary>
		public void ActivateLicense(
			string webServiceUrl,
			string activationKey,
			string computerID,
			string computerName,
			string qlmVersion,
			string userData1,
			out string response) {
			license.ActivateLicense(webServiceUrl, activationKey, computerID, computerName, qlmVersion, userData1, out response);
		}

		public void ActivateLicenseEx(
			string webServiceUrl,
			string activationKey,
			string computerID,
			string computerName,
			string qlmVersion,
			string userData1,
			string affiliateID,
			out string response) {
			license.ActivateLicenseEx(webServiceUrl, activationKey, computerID, computerName, qlmVersion, userData1, affiliateID, out response);
		}

		public void ActivateLicenseForUser(
			string webServiceUrl,
			string activationKey,
			string email,
			string computerID,
			string computerName,
			string qlmVersion,
			string userData1,
			string affiliateID,
			out string response) {
			license.ActivateLicenseForUser(webServiceUrl, activationKey, email, computerID, computerName, qlmVersion, userData1, affiliateID, out response);
		}

		public void ActivateLicenseForUserEx(
			string webServiceUrl,
			string activationKey,
			string email,
			string computerID,
			string computerName,
			string qlmVersion,
			string userData1,
			string affiliateID,
			EComputerType computerType,
			out string response) {
			// computerType is cast to the library's EComputerType by number: PC = 1 arrives as
			// library value 1.
			license.ActivateLicenseForUserEx(webServiceUrl, activationKey, email, computerID, computerName, qlmVersion, userData1, affiliateID, (QlmLicenseLib.EComputerType)computerType, out response);
		}

		public void ReleaseLicense(string webServiceUrl, string activationKey, string computerID, out string response) {
			license.ReleaseLicense(webServiceUrl, activationKey, computerID, out response);
		}

		public void AddUser(
			string webServiceUrl,
			string customerName,
			string customerEmail,
			string customerPhone,
			string customerFax,
			string customerMobile,
			string customerCompany,
			string customerAddress1,
			string customerAddress2,
			string customerCity,
			string customerState,
			string customerZip,
			string customerCountry,
			string customerIP,
			string customerNotes,
			bool includeInMailList,
			out string response
			) {
			license.AddUser(webServiceUrl, customerName, customerEmail, customerPhone, customerFax, customerMobile,
				customerCompany, customerAddress1, customerAddress2, customerCity, customerState, customerZip, customerCountry,
				customerIP, customerNotes, includeInMailList, out response);
		}

		public void AddUserEx(
			string webServiceUrl,
			string customerName,
			string customerEmail,
			string customerPhone,
			string customerFax,
			string customerMobile,
			string customerCompany,
			string customerAddress1,
			string customerAddress2,
			string customerCity,
			string customerState,
			string customerZip,
			string customerCountry,
			string customerIP,
			string customerNotes,
			bool includeInMailList,
			string affiliateID,
			bool updateIfExists,
			out string response
			) {
			license.AddUserEx(webServiceUrl, customerName, customerEmail, customerPhone, customerFax, customerMobile,
				customerCompany, customerAddress1, customerAddress2, customerCity, customerState, customerZip, customerCountry,
				customerIP, customerNotes, includeInMailList, affiliateID, updateIfExists, out response);
		}

		/// <summary>
		/// Builds a fresh library customer on each call, copies all 17 wrapper properties into it
		/// with TransferCustomerInfo, then sends that copy; the caller's object is not changed, and
		/// a null customerInfo throws NullReferenceException in the copy before anything is sent.
		/// </summary>
		public bool AddUserEx2(string webServiceUrl, IQlmCustomerInfo customerInfo, bool updateIfExists, out string response) {
			QlmLicenseLib.IQlmCustomerInfo qlmci = new QlmLicenseLib.QlmCustomerInfo();
			TransferCustomerInfo(qlmci, customerInfo);
			return license.AddUserEx2(webServiceUrl, qlmci, updateIfExists, out response);
		}

		public void UpdateUser(
			string webServiceUrl,
			string previousEmail,
			string customerName,
			string customerEmail,
			string customerPhone,
			string customerFax,
			string customerMobile,
			string customerCompany,
			string customerAddress1,
			string customerAddress2,
			string customerCity,
			string customerState,
			string customerZip,
			string customerCountry,
			string customerIP,
			string customerNotes,
			bool includeInMailList,
			out string response
			) {
			license.UpdateUser(webServiceUrl, previousEmail, customerName, customerEmail, customerPhone, customerFax, customerMobile,
				customerCompany, customerAddress1, customerAddress2, customerCity, customerState, customerZip, customerCountry,
				customerIP, customerNotes, includeInMailList, out response);
		}

		public void UpdateUserEx(
			string webServiceUrl,
			string previousEmail,
			string customerName,
			string customerEmail,
			string customerPhone,
			string customerFax,
			string customerMobile,
			string customerCompany,
			string customerAddress1,
			string customerAddress2,
			string customerCity,
			string customerState,
			string customerZip,
			string customerCountry,
			string customerIP,
			string customerNotes,
			bool includeInMailList,
			string affiliateID,
			out string response
			) {
			license.UpdateUserEx(webServiceUrl, previousEmail, customerName, customerEmail, customerPhone, customerFax, customerMobile,
				customerCompany, customerAddress1, customerAddress2, customerCity, customerState, customerZip, customerCountry,
				customerIP, customerNotes, includeInMailList, affiliateID, out response);
		}

		public void IsLicenseKeyValid(string webServiceUrl, string activationKey, out string response) {
			license.IsLicenseKeyValid(webServiceUrl, activationKey, out response);
		}

		/// <summary>
		/// Unlike IsLicenseKeyValid, which is void and answers only in response, this returns the
		/// library's bool and fills errorMsg.
		/// </summary>
		public bool IsLicenseKeyActivated(string webServiceUrl, string activationKey, string computerID, out string errorMsg) {
			return license.IsLicenseKeyActivated(webServiceUrl, activationKey, computerID, out errorMsg);
		}

		/// <summary>
		/// Parses into a fresh library LicenseInfo, then copies every field into the caller's
		/// existing object; the ref reference itself is never reassigned, so licenseInfo must be
		/// non-null or TransferLicenseInfo throws NullReferenceException. The copy runs even when
		/// ret is false, so the caller's object gets whatever li holds at that point.
		/// </summary>
		public bool ParseResults(string results, ref ILicenseInfo licenseInfo, ref string message) {
			QlmLicenseLib.ILicenseInfo li = new QlmLicenseLib.LicenseInfo();
			bool ret = license.ParseResults(results, ref li, ref message);

			TransferLicenseInfo(li, licenseInfo);

			return ret;
		}

		/// <summary>
		/// Same flow as ParseResults, but the library receives message as out rather than ref, and
		/// the caller's licenseInfo is typed as the concrete LicenseInfo.
		/// </summary>
		public bool ParseResultsEx(string results, LicenseInfo licenseInfo, ref string message) {
			QlmLicenseLib.ILicenseInfo li = new QlmLicenseLib.LicenseInfo();
			bool ret = license.ParseResultsEx(results, li, out message);

			TransferLicenseInfo(li, licenseInfo);

			return ret;
		}

		public string GetUserData(string webServiceUrl, string activationKey, out string response) {
			return license.GetUserData(webServiceUrl, activationKey, out response);
		}

		public string GetUserDataFromActivationLog(string webServiceUrl, string activationKey, string computerID, out string response) {
			return license.GetUserDataFromActivationLog(webServiceUrl, activationKey, computerID, out response);
		}

		public string GetLatestVersion(string webServiceUrl, int productID, int majorVersion, int minorVersion, out string downloadUrl, out string notes, out string response) {
			return license.GetLatestVersion(webServiceUrl, productID, majorVersion, minorVersion, out downloadUrl, out notes, out response);
		}

		public string GetLatestEligibleVersion(string webServiceUrl, string activationKey, string computerKey, int productID, int majorVersion, int minorVersion, out string downloadUrl, out string notes, out string response) {
			return license.GetLatestEligibleVersion(webServiceUrl, activationKey, computerKey, productID, majorVersion, minorVersion, out downloadUrl, out notes, out response);
		}

		/// <summary>
		/// Copies the library's answer into a new wrapper object, so later changes to the result
		/// don't touch library state; if the library returns null, ReadCustomerInfo throws
		/// NullReferenceException on its first read.
		/// </summary>
		public IQlmCustomerInfo GetCustomerInfo(string webServiceUrl, string activationKey) {
			QlmLicenseLib.IQlmCustomerInfo qlmci = license.GetCustomerInfo(webServiceUrl, activationKey);
			IQlmCustomerInfo ci = new QlmCustomerInfo();
			ReadCustomerInfo(qlmci, ci);
			return ci;
		}

		public void DeleteKeys() {
			license.DeleteKeys();
		}

		/// <summary>
		/// The parameterless overload calls the library's own parameterless DeleteKeys; this one
		/// also returns the library's bool and error text.
		/// </summary>
		public bool DeleteKeys(out string errorMessage) {
			return license.DeleteKeys(out errorMessage);
		}

		public bool DeleteKeysEx(bool deleteActivationKey, bool deleteComputerKey, bool deleteProxySettings, bool deleteFloatingSettings, out string errorMessage) {
			return license.DeleteKeysEx(deleteActivationKey, deleteComputerKey, deleteProxySettings, deleteFloatingSettings, out errorMessage);
		}

		public DateTime GetMaintenancePlanRenewalDate(string webServiceUrl, string activationKey) {
			return license.GetMaintenancePlanRenewalDate(webServiceUrl, activationKey);
		}

		public void LoadSettings(string settingsXmlFile) {
			license.LoadSettings(settingsXmlFile);
		}

		/// <summary>
		/// Read-only values are not cached here; each read asks the inner license.
		/// </summary>
		public string Version { get { return license.Version; } }
		public int DaysLeft { get { return license.DaysLeft; } }
		public string DefaultWebServiceUrl { get { return license.DefaultWebServiceUrl; } set { license.DefaultWebServiceUrl = value; } }
		/// <summary>
		/// Cast by number: a library value of 71 reads as both PermanentGeneric and Generic, which
		/// compare equal.
		/// </summary>
		public ELicenseType LicenseType { get { return (ELicenseType)license.LicenseType; } }
		public string PublicKey { get { return license.PublicKey; } set { license.PublicKey = value; } }
		public string CommunicationEncryptionKey { get { return license.CommunicationEncryptionKey; } set { license.CommunicationEncryptionKey = value; } }
		/// <summary>
		/// Both directions cast by number between EStoreKeysTo and the library's enum: EFile = 0,
		/// ERegistry = 1.
		/// </summary>
		public EStoreKeysTo StoreKeysLocation { get { return (EStoreKeysTo)license.StoreKeysLocation; } set { license.StoreKeysLocation = (QlmLicenseLib.EStoreKeysTo)value; } }
		public string AdminEncryptionKey { get { return license.AdminEncryptionKey; } set { license.AdminEncryptionKey = value; } }
		public int Duration { get { return license.Duration; } }
		public int Features { get { return license.Features; } }
		public int ProductID { get { return license.ProductID; } }
		public int MajorVersion { get { return license.MajorVersion; } }
		public int MinorVersion { get { return license.MinorVersion; } }
		public System.DateTime ExpiryDate { get { return license.ExpiryDate; } }
		/// <summary>
		/// Write-only: the value goes to the library and can't be read back through this wrapper;
		/// ProxyPassword below works the same way.
		/// </summary>
		public string LogFile { set { license.LogFile = value; } }
		public int NumberOfLicenses { get { return license.NumberOfLicenses; } }
		public string ProxyUser { get { return license.ProxyUser; } set { license.ProxyUser = value; } }
		public string ProxyPassword { set { license.ProxyPassword = value; } }
		public string ProxyDomain { get { return license.ProxyDomain; } set { license.ProxyDomain = value; } }
		public string ProxyHost { get { return license.ProxyHost; } set { license.ProxyHost = value; } }
		public int ProxyPort { get { return license.ProxyPort; } set { license.ProxyPort = value; } }
		public bool UseProxyServer { get { return license.UseProxyServer; } set { license.UseProxyServer = value; } }
		public bool EnableClientLanguageDetection { get { return license.EnableClientLanguageDetection; } set { license.EnableClientLanguageDetection = value; } }
		public bool EvaluationPerUser { get { return license.EvaluationPerUser; } set { license.EvaluationPerUser = value; } }
		public bool LimitTerminalServerInstances { get { return license.LimitTerminalServerInstances; } set { license.LimitTerminalServerInstances = value; } }
		public bool FavorMachineLevelLicenseKey { get { return license.FavorMachineLevelLicenseKey; } set { license.FavorMachineLevelLicenseKey = value; } }
		public bool ReadPreviousVersionKeys { get { return license.ReadPreviousVersionKeys; } set { license.ReadPreviousVersionKeys = value; } }
		/// <summary>
		/// Cast by number both ways; EStoreKeysPerUserAndMachine = 3 reaches the library as 3.
		/// </summary>
		public EStoreKeysOptions StoreKeysOptions { get { return (EStoreKeysOptions)license.StoreKeysOptions; } set { license.StoreKeysOptions = (QlmLicenseLib.EStoreKeysOptions)value; } }

		/// <summary>
		/// Copies all 27 ILicenseInfo properties from the library record into the wrapper; a
		/// property added to ILicenseInfo needs a line here, or ParseResults leaves it unchanged in
		/// the caller's object.
		/// </summary>
		private void TransferLicenseInfo(QlmLicenseLib.ILicenseInfo qlmli, ILicenseInfo wrpli) {
			wrpli.ActivationDate = qlmli.ActivationDate;
			wrpli.ActivationKey = qlmli.ActivationKey;
			wrpli.Company = qlmli.Company;
			wrpli.ComputerKey = qlmli.ComputerKey;
			wrpli.Duration = qlmli.Duration;
			wrpli.Email = qlmli.Email;
			wrpli.ErrorMessage = qlmli.ErrorMessage;
			wrpli.ExpiryDate = qlmli.ExpiryDate;
			wrpli.Features = qlmli.Features;
			wrpli.FloatingLicenseLocation = qlmli.FloatingLicenseLocation;
			wrpli.FullName = qlmli.FullName;
			wrpli.InfoMessage = qlmli.InfoMessage;
			wrpli.LatestVersion = qlmli.LatestVersion;
			wrpli.LatestVersionNotes = qlmli.LatestVersionNotes;
			wrpli.LatestVersionUrl = qlmli.LatestVersionUrl;
			// For a wrapper LicenseInfo two casts happen: library value to ELicenseModel here,
			// then back inside its setter, so subscription = 3 goes 3 to 3.
			wrpli.LicenseModel = (ELicenseModel)qlmli.LicenseModel;
			wrpli.OrderID = qlmli.OrderID;
			wrpli.ReceiptID = qlmli.ReceiptID;
			wrpli.RegisteredComputerID = qlmli.RegisteredComputerID;
			wrpli.RegisteredComputerKey = qlmli.RegisteredComputerKey;
			wrpli.RegisteredComputerName = qlmli.RegisteredComputerName;
			wrpli.ReleaseDate = qlmli.ReleaseDate;
			wrpli.ServerDate = qlmli.ServerDate;
			wrpli.Status = qlmli.Status;
			wrpli.UsesAdminEncryption = qlmli.UsesAdminEncryption;
			wrpli.VendorID = qlmli.VendorID;
			wrpli.WarningMessage = qlmli.WarningMessage;
		}

		/// <summary>
		/// Direction runs from wrpci to qlmci, the reverse of TransferLicenseInfo, even though the
		/// library object is again the first argument; all 17 IQlmCustomerInfo properties are
		/// copied.
		/// </summary>
		private void TransferCustomerInfo(QlmLicenseLib.IQlmCustomerInfo qlmci, IQlmCustomerInfo wrpci) {
			qlmci.Address1 = wrpci.Address1;
			qlmci.Address2 = wrpci.Address2;
			qlmci.City = wrpci.City;
			qlmci.Company = wrpci.Company;
			qlmci.Country = wrpci.Country;
			qlmci.CreatedByAffiliate = wrpci.CreatedByAffiliate;
			qlmci.CustomerID = wrpci.CustomerID;
			qlmci.Email = wrpci.Email;
			qlmci.Fax = wrpci.Fax;
			qlmci.FullName = wrpci.FullName;
			qlmci.IncludeInMailList = wrpci.IncludeInMailList;
			qlmci.IpAddress = wrpci.IpAddress;
			qlmci.Mobile = wrpci.Mobile;
			qlmci.Notes = wrpci.Notes;
			qlmci.Phone = wrpci.Phone;
			qlmci.State = wrpci.State;
			qlmci.Zip = wrpci.Zip;
		}

		/// <summary>
		/// Mirror of TransferCustomerInfo with the same argument order but the opposite direction,
		/// library to wrapper; the two lists must stay in step when a customer field is added.
		/// </summary>
		private void ReadCustomerInfo(QlmLicenseLib.IQlmCustomerInfo qlmci, IQlmCustomerInfo wrpci) {
			wrpci.Address1 = qlmci.Address1;
			wrpci.Address2 = qlmci.Address2;
			wrpci.City = qlmci.City;
			wrpci.Company = qlmci.Company;
			wrpci.Country = qlmci.Country;
			wrpci.CreatedByAffiliate = qlmci.CreatedByAffiliate;
			wrpci.CustomerID = qlmci.CustomerID;
			wrpci.Email = qlmci.Email;
			wrpci.Fax = qlmci.Fax;
			wrpci.FullName = qlmci.FullName;
			wrpci.IncludeInMailList = qlmci.IncludeInMailList;
			wrpci.IpAddress = qlmci.IpAddress;
			wrpci.Mobile = qlmci.Mobile;
			wrpci.Notes = qlmci.Notes;
			wrpci.Phone = qlmci.Phone;
			wrpci.State = qlmci.State;
			wrpci.Zip = qlmci.Zip;
		}
	}
}
