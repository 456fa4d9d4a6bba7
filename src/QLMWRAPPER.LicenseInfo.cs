/*
 * Implements ILicenseInfo as a thin view over one QlmLicenseLib.LicenseInfo: the object stores
 * nothing itself, and every property get and set goes straight to that inner instance. Only
 * LicenseModel needs conversion, a numeric cast between this namespace's enum and the library's.
 */
namespace QlmWrapper {
	using System;
	using System.Runtime.InteropServices;
	using QlmLicenseLib;

	[Guid("B16961E8-6543-4502-99E6-A47AA95C3308")]
	[ClassInterface(ClassInterfaceType.None)]
	public class LicenseInfo : ILicenseInfo {

		/// <summary>
		/// Created with the wrapper and never replaced; it holds every value this class exposes, so
		/// setting a property and reading it back both go through the same library object.
		/// </summary>
		QlmLicenseLib.LicenseInfo li = new QlmLicenseLib.LicenseInfo();

		/// <summary>
		/// Messages and all other fields are read live from li on each access, so nothing is cached
		/// here.
		/// </summary>
		public string WarningMessage { get { return li.WarningMessage; } set { li.WarningMessage = value; } }
		public string ErrorMessage { get { return li.ErrorMessage; } set { li.ErrorMessage = value; } }
		public string InfoMessage { get { return li.InfoMessage; } set { li.InfoMessage = value; } }

		public string ActivationKey { get { return li.ActivationKey; } set { li.ActivationKey = value; } }
		public string Company { get { return li.Company; } set { li.Company = value; } }
		public string ComputerKey { get { return li.ComputerKey; } set { li.ComputerKey = value; } }
		public string Email { get { return li.Email; } set { li.Email = value; } }
		public string FullName { get { return li.FullName; } set { li.FullName = value; } }
		public string LatestVersion { get { return li.LatestVersion; } set { li.LatestVersion = value; } }
		public string LatestVersionUrl { get { return li.LatestVersionUrl; } set { li.LatestVersionUrl = value; } }
		public string LatestVersionNotes { get { return li.LatestVersionNotes; } set { li.LatestVersionNotes = value; } }
		public DateTime ServerDate { get { return li.ServerDate; } set { li.ServerDate = value; } }
		public ReturnStatus Status { get { return li.Status; } set { li.Status = value; } }
		public string RegisteredComputerKey { get { return li.RegisteredComputerKey; } set { li.RegisteredComputerKey = value; } }
		public string RegisteredComputerName { get { return li.RegisteredComputerName; } set { li.RegisteredComputerName = value; } }
		public string RegisteredComputerID { get { return li.RegisteredComputerID; } set { li.RegisteredComputerID = value; } }
		public int Duration { get { return li.Duration; } set { li.Duration = value; } }
		public DateTime ExpiryDate { get { return li.ExpiryDate; } set { li.ExpiryDate = value; } }
		public DateTime ReleaseDate { get { return li.ReleaseDate; } set { li.ReleaseDate = value; } }
		public string VendorID { get { return li.VendorID; } set { li.VendorID = value; } }
		public bool UsesAdminEncryption { get { return li.UsesAdminEncryption; } set { li.UsesAdminEncryption = value; } }
		public string FloatingLicenseLocation { get { return li.FloatingLicenseLocation; } set { li.FloatingLicenseLocation = value; } }
		public DateTime ActivationDate { get { return li.ActivationDate; } set { li.ActivationDate = value; } }
		public string Features { get { return li.Features; } set { li.Features = value; } }
		public string OrderID { get { return li.OrderID; } set { li.OrderID = value; } }
		public string ReceiptID { get { return li.ReceiptID; } set { li.ReceiptID = value; } }
		/// <summary>
		/// The cast maps by number, not by name: wrapper trial = 2 becomes library value 2, and a
		/// library value with no wrapper member, such as 5, comes back as an unnamed ELicenseModel
		/// 5 rather than failing.
		/// </summary>
		public ELicenseModel LicenseModel { get { return (ELicenseModel)li.LicenseModel; } set { li.LicenseModel = (QlmLicenseLib.ELicenseModel)value; } }
	};
}
