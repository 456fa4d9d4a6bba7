/*
 * Defines and implements the COM-visible customer record: contact, address, notes, affiliate, ID
 * and mailing-list fields. QlmCustomerInfo keeps no state of its own and forwards every property
 * and ParseResults to one inner QlmLicenseLib.QlmCustomerInfo. QlmLicense copies these properties
 * to or from a library customer object when sending or receiving customer data.
 */
namespace QlmWrapper {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// As a dual interface, it can be called both through the vtable and by name through IDispatch.
	/// </summary>
	[Guid("F47AD56B-B00F-4C65-8255-D3C51FC2C1B6")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IQlmCustomerInfo {
		// Methods
		bool ParseResults(string results, ref string message);

		// Properties
		string FullName { get; set; }
		string Email { get; set; }
		string Phone { get; set; }
		string Fax { get; set; }
		string Mobile { get; set; }
		string Company { get; set; }
		string Address1 { get; set; }
		string Address2 { get; set; }
		string State { get; set; }
		string Country { get; set; }
		string IpAddress { get; set; }
		string Zip { get; set; }
		string City { get; set; }
		string Notes { get; set; }
		string CreatedByAffiliate { get; set; }
		string CustomerID { get; set; }
		bool IncludeInMailList { get; set; }
	}

	[Guid("C5B0F958-26EB-4EA0-A98F-582BE0163659")]
	[ClassInterface(ClassInterfaceType.None)]
	public class QlmCustomerInfo : IQlmCustomerInfo {
		/// <summary>
		/// Sole store for this object's values; created once per wrapper and never replaced.
		/// </summary>
		QlmLicenseLib.QlmCustomerInfo ci = new QlmLicenseLib.QlmCustomerInfo();

		/// <summary>
		/// results and message go to the library unchanged; whatever the library parses lands in
		/// ci, so it becomes visible through the properties below, and any change the library makes
		/// to message reaches the caller through ref.
		/// </summary>
		public bool ParseResults(string results, ref string message) {
			return ci.ParseResults(results, ref message);
		}

		public string FullName { get { return ci.FullName; } set { ci.FullName = value; } }
		public string Email { get { return ci.Email; } set { ci.Email = value; } }
		public string Phone { get { return ci.Phone; } set { ci.Phone = value; } }
		public string Fax { get { return ci.Fax; } set { ci.Fax = value; } }
		public string Mobile { get { return ci.Mobile; } set { ci.Mobile = value; } }
		public string Company { get { return ci.Company; } set { ci.Company = value; } }
		public string Address1 { get { return ci.Address1; } set { ci.Address1 = value; } }
		public string Address2 { get { return ci.Address2; } set { ci.Address2 = value; } }
		public string State { get { return ci.State; } set { ci.State = value; } }
		public string Country { get { return ci.Country; } set { ci.Country = value; } }
		public string IpAddress { get { return ci.IpAddress; } set { ci.IpAddress = value; } }
		public string Zip { get { return ci.Zip; } set { ci.Zip = value; } }
		public string City { get { return ci.City; } set { ci.City = value; } }
		public string Notes { get { return ci.Notes; } set { ci.Notes = value; } }
		public string CreatedByAffiliate { get { return ci.CreatedByAffiliate; } set { ci.CreatedByAffiliate = value; } }
		public string CustomerID { get { return ci.CustomerID; } set { ci.CustomerID = value; } }
		public bool IncludeInMailList { get { return ci.IncludeInMailList; } set { ci.IncludeInMailList = value; } }
	}
}
