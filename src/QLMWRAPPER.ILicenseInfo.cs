/*
 * Declares the license-result record that COM callers read and write: messages, keys,
 * registration, version, date, status and feature fields. LicenseInfo implements it over a library
 * object, and QlmLicense.ParseResults fills a caller's instance by copying every one of these
 * properties.
 */
namespace QlmWrapper {
	using System;
	using System.Runtime.InteropServices;
	using QlmLicenseLib;

	[Guid("F3B11B63-139A-4A5A-BE21-24ACC8581AF4")]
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
		/// <summary>
		/// Status uses the library's ReturnStatus type as is, unlike LicenseModel, which uses this
		/// namespace's ELicenseModel and is converted by numeric cast.
		/// </summary>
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
}
