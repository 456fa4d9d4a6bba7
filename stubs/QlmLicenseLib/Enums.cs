// A stand-in for the licensing library, written from the wrapper's calls: the enums that the
// wrapper casts to and from by number.
namespace QlmLicenseLib {
	public enum ELicenseModel {
		none = 0,
		permanent = 1,
		trial = 2,
		subscription = 3
	}

	public enum EComputerType {
		None = 0,
		PC = 1,
		VM = 2
	}

	public enum EStoreKeysTo {
		EFile = 0,
		ERegistry = 1
	}

	public enum EStoreKeysOptions {
		EStoreKeysPerUser = 1,
		EStoreKeysPerMachine = 2,
		EStoreKeysPerUserAndMachine = 3
	}

	/// <summary>
	/// The status of a server result. The wrapper only copies it, so it names no values; a result
	/// may still carry one as a number.
	/// </summary>
	public enum ReturnStatus {
	}
}
