// Checks the license key given as the first argument, then asks the license server at the url
// given as the second to activate it: dotnet run --project example -- KEY URL
namespace Example {
	using System;
	using QlmWrapper;

	static class Program {
		static void Main(string[] args) {
			IQlmLicense license = new QlmLicense();
			Console.WriteLine("DefineProduct: " + license.DefineProduct(1, "Example", 1, 0, "example-key", "QlmWrapperExample"));
			Console.WriteLine("ValidateLicense: " + license.ValidateLicense(args[0]));
			Console.WriteLine("GetStatus: " + license.GetStatus());

			string response;
			license.ActivateLicense(args[1], args[0], Environment.MachineName, Environment.MachineName, "1.0", "", out response);
			ILicenseInfo info = new LicenseInfo();
			string message = null;
			Console.WriteLine("ParseResults: " + license.ParseResults(response, ref info, ref message));
			Console.WriteLine("ErrorMessage: " + info.ErrorMessage);
		}
	}
}
