/*
 * Manages special offers held in the offer repository: tick waits until the stored timeout moment
 * has passed and then hands useOffer a callback, and useOffer deactivates every offer. buyOffer
 * starts an in-app payment whose result comes back to boughtOffer, which updates the offer states
 * and saves the profile.
 */
using System;
using System.Linq;
using System.Text;
using Evolution.Models;
using UI.Windows.WindowsOffer;

namespace Evolution.Managers
{
    public class OfferManager
    {
        [DagonInjection]
        private IOfferRepository offerRepository;
        
        [DagonInjection]
        private PersistentData _data;
        
        [DagonInjection]
        private IDataService dataService;
        
        [DagonInjection]
        private IInAppManager inAppManager;
        
        [DagonInjection]
        private GameController _GC;

        /// <summary>
        /// Holds DateTime ticks; tick goes on only once the local clock has reached that moment.
        /// </summary>
        private long offerTimeOut;

        private void initOfferFirstTimeOut()
        {
        }

        private void resetOffer()
        {
        }

        private void useOffer(CallbackWithData<OfferModel> inOfferModel)
        {
            offerRepository.deactivateAll();
            resetOffer();
        }

        private void tick()
        {
            DateTime dateTime = DateTime.Now;
            DateTime date = new DateTime(offerTimeOut);

            if (dateTime < date)
            {
                return;
            }

            // For a COMPLETED offer the callback marks the repository's active offer inactive and
            // returns false; otherwise it marks the given offer active and returns true. Both
            // cases log.
            useOffer(offerModel => {
                if (offerModel.offerState == OfferStates.COMPLETED)
                {
                    StringBuilder message = new StringBuilder();

                    offerRepository.getActiveOffer().isActive = false;
                    message.Append(nameof(OfferManager));
                    message.Append("CompletedOffer");
                    message.Append(offerModel.offerState);
                    Msg.log(message.ToString());

                    return false;
                }

                offerModel.isActive = true;

                StringBuilder message2 = new StringBuilder();
                
                message2.Append(nameof(OfferManager));
                message2.Append("useOffer");
                message2.Append(offerModel.offerKey);
                Msg.log(message2.ToString());

                return true;
            });
        }

        private void buyOffer(OfferModel inOfferModel)
        {
            // The state flips on each call: an offer that is not completed requests one unit of
            // its storesId, logs the repository's active offer and becomes COMPLETED right after
            // the request, while a COMPLETED offer goes back to NONE.
            if (inOfferModel.offerState != OfferStates.COMPLETED)
            {
                StringBuilder message = new StringBuilder();

                inAppManager.requestPayment(inOfferModel.storesId, 1, this.boughtOffer);
                message.Append(nameof(OfferManager));
                message.Append("ActiveOffer");
                message.Append(offerRepository.getActiveOffer().offerKey);
                Msg.log(message.ToString());
                inOfferModel.offerState = OfferStates.COMPLETED;
            }
            else
            {
                inOfferModel.offerState = OfferStates.NONE;
            }

            resetOffer();
        }

        private void boughtOffer(ProductStruct inProductStruct)
        {
            Msg.log(inProductStruct.storeId);

            // Every offer is set COMPLETED first, so the one matching the bought storeId, which is
            // set NONE afterwards, is the only one left in NONE.
            offerRepository
                .findAll()
                .ForEach(item => item.offerState = OfferStates.COMPLETED);

            offerRepository
                .findByStoreId(inProductStruct.storeId)
                .offerState = OfferStates.NONE;

            resetOffer();

            dataService.saveProfile();
        }
    }
}
