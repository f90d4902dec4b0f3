/*
 * Enums for a deep link lookup's outcome and its failure cause.
 */
namespace AppsFlyerSDK {
	public enum DeepLinkStatus {
		FOUND,
		NOT_FOUND,
		ERROR
	}

	public enum DeepLinkError {
		TIMEOUT,
		NETWORK,
		HTTP_STATUS_CODE,
		UNEXPECTED
	}
}
