// A stand-in for the licensing library, written from the wrapper's calls: the customer record.
namespace QlmLicenseLib {
	public interface IQlmCustomerInfo {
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

	public class QlmCustomerInfo : IQlmCustomerInfo {
		/// <summary>
		/// Fills this record from a customer result, an XML element with one child per property.
		/// Returns false, with the parse error in message, when results is not XML.
		/// </summary>
		public bool ParseResults(string results, ref string message) {
			return XmlProperties.Parse(this, results, ref message);
		}

		public string FullName { get; set; }
		public string Email { get; set; }
		public string Phone { get; set; }
		public string Fax { get; set; }
		public string Mobile { get; set; }
		public string Company { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string State { get; set; }
		public string Country { get; set; }
		public string IpAddress { get; set; }
		public string Zip { get; set; }
		public string City { get; set; }
		public string Notes { get; set; }
		public string CreatedByAffiliate { get; set; }
		public string CustomerID { get; set; }
		public bool IncludeInMailList { get; set; }
	}
}
