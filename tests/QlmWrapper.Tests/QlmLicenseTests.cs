/*
 * Runs the wrapper's QlmLicense through IQlmLicense against the QlmLicenseLib in this solution,
 * which rejects every key and refuses every server call. The tests check those refusals together
 * with the parts that do real work: the key store in files and the registry, settings loading,
 * result parsing and the message box. Define gives each test a fresh product whose persistence key
 * carries a new GUID, so keys stored by one test or run never turn up in another. The key-store
 * tests write under the user's and the machine's application data folders and the user's registry
 * hive, and the message test needs a thread that can run Windows Forms.
 */
namespace QlmWrapper.Tests {
	using System;
	using System.IO;
	using System.Windows.Forms;
	using Xunit;

	public class QlmLicenseTests {
		const string Url = "http://localhost:8080/qlm";

		static IQlmLicense Define() {
			IQlmLicense license = new QlmLicense();
			// A Guid formatted with N is 32 hex digits with no hyphens, so the key is still a
			// valid file name and registry subkey name.
			Assert.True(license.DefineProduct(7, "Tests", 2, 3, "key", "QlmWrapperTests" + Guid.NewGuid().ToString("N")));
			return license;
		}

		[Fact]
		public void ValidateLicenseAcceptsNoKey() {
			IQlmLicense license = Define();
			Assert.Equal(new[] { 7, 2, 3 }, new[] { license.ProductID, license.MajorVersion, license.MinorVersion });
			license.ValidateLicense("ABCD-1234");
			// A non-empty key gives EKeyInvalid and, further down, an empty one gives
			// EKeyNotFound; the library here tells them apart only by emptiness, so the computer
			// id passed to ValidateLicenseEx changes nothing.
			Assert.Equal(ELicenseStatus.EKeyInvalid, license.GetStatus());
			Assert.False(license.IsValid());
			Assert.False(license.IsFeatureEnabled(1));
			license.ValidateLicenseEx("", "computer");
			Assert.Equal(ELicenseStatus.EKeyNotFound, license.GetStatus());
		}

		[Theory]
		[InlineData(EStoreKeysTo.EFile)]
		[InlineData(EStoreKeysTo.ERegistry)]
		public void KeysAreStoredReadAndDeleted(EStoreKeysTo location) {
			IQlmLicense license = Define();
			license.StoreKeysLocation = location;
			string activationKey = "none", computerKey = "none", error;
			// Nothing is stored yet under the new persistence key, so ReadKeys returns false and
			// leaves both ref arguments at none.
			Assert.False(license.ReadKeys(ref activationKey, ref computerKey));
			Assert.Equal("none", activationKey);

			license.StoreKeys("A1", "C1");
			// With both flags false, DeleteKeysEx loads A1 and C1 and writes them back unchanged,
			// yet still returns true.
			Assert.True(license.DeleteKeysEx(false, false, false, false, out error));
			Assert.True(license.ReadKeys(ref activationKey, ref computerKey));
			Assert.Equal(new[] { "A1", "C1" }, new[] { activationKey, computerKey });

			// Clearing only the activation key saves null and C1: the file gets an empty first
			// line and the registry an empty ActivationKey value. ReadKeys skips empty keys, so
			// activationKey keeps the none it was reset to.
			Assert.True(license.DeleteKeysEx(true, false, true, true, out error));
			activationKey = computerKey = "none";
			Assert.True(license.ReadKeys(ref activationKey, ref computerKey));
			Assert.Equal(new[] { "none", "C1" }, new[] { activationKey, computerKey });

			Assert.True(license.DeleteKeys(out error));
			// With both keys cleared, the file or registry subkey is removed, so ReadKeys finds
			// nothing.
			Assert.False(license.ReadKeys(ref activationKey, ref computerKey));
		}

		[Fact]
		public void FavorMachineLevelLicenseKeyReadsThePerMachineKeysFirst() {
			IQlmLicense license = Define();
			license.StoreKeys("USER", "U");
			// The first StoreKeys used the default per-user level; after this switch the second
			// writes only the per-machine file, so the two levels hold different keys.
			license.StoreKeysOptions = EStoreKeysOptions.EStoreKeysPerMachine;
			license.StoreKeys("MACHINE", "M");
			string activationKey = null, computerKey = null;
			license.ReadKeys(ref activationKey, ref computerKey);
			// StoreKeysOptions now names only the machine, yet ReadKeys still tries the per-user
			// level first while FavorMachineLevelLicenseKey is false, so USER wins; once the flag
			// is set, MACHINE does.
			Assert.Equal("USER", activationKey);
			license.FavorMachineLevelLicenseKey = true;
			license.ReadKeys(ref activationKey, ref computerKey);
			Assert.Equal("MACHINE", activationKey);
			// DeleteKeys clears only the levels that StoreKeysOptions names, so both are selected
			// to remove the two files this test made.
			license.StoreKeysOptions = EStoreKeysOptions.EStoreKeysPerUserAndMachine;
			license.DeleteKeys();
		}

		[Fact]
		public void LoadSettingsSetsEachNamedProperty() {
			string file = Path.GetTempFileName();
			// NoSuchSetting names no property and DaysLeft has no setter, so both are skipped and
			// DaysLeft stays 0; ERegistry is parsed by enum name and 8080 is converted to int.
			File.WriteAllText(file, "<Settings><DefaultWebServiceUrl>" + Url + "</DefaultWebServiceUrl><StoreKeysLocation>ERegistry</StoreKeysLocation>"
				+ "<ProxyPort>8080</ProxyPort><NoSuchSetting>1</NoSuchSetting><DaysLeft>9</DaysLeft></Settings>");
			IQlmLicense license = new QlmLicense();
			// No DefineProduct call is needed before LoadSettings.
			license.LoadSettings(file);
			Assert.Equal(Url, license.DefaultWebServiceUrl);
			Assert.Equal(EStoreKeysTo.ERegistry, license.StoreKeysLocation);
			Assert.Equal(8080, license.ProxyPort);
			Assert.Equal(0, license.DaysLeft);
		}

		[Fact]
		public void TheLicenseServerRefusesEveryCall() {
			// GetTempFileName creates the log empty, so every line in it comes from this test.
			string log = Path.GetTempFileName();
			IQlmLicense license = Define();
			license.LogFile = log;
			string response, message = null;
			license.ActivateLicense(Url, "KEY", "id", "computer", "1.0", "", out response);
			ILicenseInfo info = new LicenseInfo();
			// The refusal carries an ErrorMessage that names the url, so ParseResults returns
			// false and copies that text into message.
			Assert.False(license.ParseResults(response, ref info, ref message));
			Assert.Contains(Url, info.ErrorMessage);
			Assert.Equal(info.ErrorMessage, message);

			// A refused revocation check answers true, and a refused GetCustomerInfo still returns
			// an empty record rather than null.
			Assert.True(license.IsLicenseKeyRevoked(Url, "KEY"));
			IQlmCustomerInfo customer = new QlmCustomerInfo { FullName = "Ann Lee", Email = "ann@example.com" };
			Assert.False(license.AddUserEx2(Url, customer, true, out response));
			Assert.Contains("AddUserEx2", response);
			Assert.NotNull(license.GetCustomerInfo(Url, "KEY"));
			// ActivateLicense, IsLicenseKeyRevoked, AddUserEx2 and GetCustomerInfo each log one
			// refusal, and ParseResults logs nothing, so the log holds 4 lines.
			Assert.Equal(4, File.ReadAllLines(log).Length);
		}

		[Fact]
		public void ParseResultsReadsALicenseInfoResult() {
			IQlmLicense license = new QlmLicense();
			LicenseInfo info = new LicenseInfo();
			string message = "old";
			// Each child element sets the LicenseInfo property it names: the date text is
			// converted with the invariant culture, 30 to int, and subscription by enum name.
			Assert.True(license.ParseResultsEx("<LicenseInfo><ActivationKey>A1</ActivationKey><ExpiryDate>2027-01-31</ExpiryDate>"
				+ "<Duration>30</Duration><LicenseModel>subscription</LicenseModel></LicenseInfo>", info, ref message));
			Assert.Equal("A1", info.ActivationKey);
			Assert.Equal(new DateTime(2027, 1, 31), info.ExpiryDate);
			Assert.Equal(30, info.Duration);
			Assert.Equal(ELicenseModel.subscription, info.LicenseModel);

			ILicenseInfo parsed = info;
			// Text that is not XML makes the parse throw an XmlException; its message comes back
			// in message, and the call returns false.
			Assert.False(license.ParseResults("not a result", ref parsed, ref message));
			Assert.NotEmpty(message);
		}

		[Fact]
		public void CustomerParseResultsFillsTheRecord() {
			IQlmCustomerInfo customer = new QlmCustomerInfo();
			string message = null;
			// The text true is converted to the bool IncludeInMailList.
			Assert.True(customer.ParseResults("<QlmCustomerInfo><FullName>Ann Lee</FullName><City>Oslo</City>"
				+ "<IncludeInMailList>true</IncludeInMailList></QlmCustomerInfo>", ref message));
			Assert.Equal("Ann Lee", customer.FullName);
			Assert.Equal("Oslo", customer.City);
			Assert.True(customer.IncludeInMailList);
		}

		[Fact]
		public void MessageShowsABoxUntilItIsClosed() {
			int opened = 0;
			// A Windows Forms timer raises Tick only while its thread pumps messages, so the ticks
			// come while Message blocks. The handler records how many forms are open; once there
			// is one, it stops the timer and closes the first form so Message can return.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) => {
				opened = Application.OpenForms.Count;
				if (opened > 0) {
					timer.Stop();
					Application.OpenForms[0].Close();
				}
			};
			timer.Start();
			new QlmLicense().Message("Hello");
			Assert.Equal(1, opened);
		}
	}
}
