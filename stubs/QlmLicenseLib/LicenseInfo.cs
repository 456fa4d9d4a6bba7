// A stand-in for the licensing library, written from the wrapper's calls: the record that a
// server result is read into.
namespace QlmLicenseLib {
	using System;

	public interface ILicenseInfo {
		string WarningMessage { get; set; }
		string ErrorMessage { get; set; }
		string InfoMessage { get; set; }
		string ActivationKey { get; set; }
		string Company { get; set; }
		string ComputerKey { get; set; }
		string Email { get; set; }
		string FullName { get; set; }
		string LatestVersion { get; set; }
		string LatestVersionUrl { get; set; }
		string LatestVersionNotes { get; set; }
		DateTime ServerDate { get; set; }
		ReturnStatus Status { get; set; }
		string RegisteredComputerKey { get; set; }
		string RegisteredComputerName { get; set; }
		string RegisteredComputerID { get; set; }
		int Duration { get; set; }
		DateTime ExpiryDate { get; set; }
		DateTime ReleaseDate { get; set; }
		string VendorID { get; set; }
		bool UsesAdminEncryption { get; set; }
		string FloatingLicenseLocation { get; set; }
		DateTime ActivationDate { get; set; }
		string Features { get; set; }
		string OrderID { get; set; }
		string ReceiptID { get; set; }
		ELicenseModel LicenseModel { get; set; }
	}

	public class LicenseInfo : ILicenseInfo {
		public string WarningMessage { get; set; }
		public string ErrorMessage { get; set; }
		public string InfoMessage { get; set; }
		public string ActivationKey { get; set; }
		public string Company { get; set; }
		public string ComputerKey { get; set; }
		public string Email { get; set; }
		public string FullName { get; set; }
		public string LatestVersion { get; set; }
		public string LatestVersionUrl { get; set; }
		public string LatestVersionNotes { get; set; }
		public DateTime ServerDate { get; set; }
		public ReturnStatus Status { get; set; }
		public string RegisteredComputerKey { get; set; }
		public string RegisteredComputerName { get; set; }
		public string RegisteredComputerID { get; set; }
		public int Duration { get; set; }
		public DateTime ExpiryDate { get; set; }
		public DateTime ReleaseDate { get; set; }
		public string VendorID { get; set; }
		public bool UsesAdminEncryption { get; set; }
		public string FloatingLicenseLocation { get; set; }
		public DateTime ActivationDate { get; set; }
		public string Features { get; set; }
		public string OrderID { get; set; }
		public string ReceiptID { get; set; }
		public ELicenseModel LicenseModel { get; set; }
	}
}
