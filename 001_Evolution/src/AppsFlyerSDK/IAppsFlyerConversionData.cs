/*
 * Callback contracts that receive attribution, invite-link and receipt-validation results as
 * strings, each with success and failure methods, plus an email hashing choice whose values are
 * fixed integers.
 */
namespace AppsFlyerSDK
{
	public enum EmailCryptType : int
	{
		EmailCryptTypeNone = 0,
		EmailCryptTypeSHA256 = 1,
	}

	public interface IAppsFlyerConversionData
	{
		void onConversionDataSuccess(string conversionData);
		void onConversionDataFail(string error);
		void onAppOpenAttribution(string attributionData);
		void onAppOpenAttributionFailure(string error);
	}

	public interface IAppsFlyerUserInvite
	{
		void onInviteLinkGenerated(string link);
		void onInviteLinkGeneratedFailure(string error);
		void onOpenStoreLinkGenerated(string link);
	}

	public interface IAppsFlyerValidateReceipt
	{
		void didFinishValidateReceipt(string result);
		void didFinishValidateReceiptWithError(string error);
	}
}
