// Stand-in for the MRGS cross-promotion ads: content loads at once; shown, it plays to its end.
namespace MRGS
{
    public class MRGSAdvertising
    {
        public interface MRGSAdvertisingLoadDelegate
        {
            void onAdvertisingLoaded();
            void onAdvertisingLoadingError();
        }

        public interface MRGSAdvertisingShowDelegate
        {
            void onAdvertisingFinished(bool skipped);
        }

        public static MRGSAdvertising instance { get; } = new MRGSAdvertising();

        public MRGSAdvertisingLoadDelegate loadDelegate;
        public MRGSAdvertisingShowDelegate showDelegate;

        public void loadContent() => loadDelegate?.onAdvertisingLoaded();

        public void showContent() => showDelegate?.onAdvertisingFinished(false);
    }
}
