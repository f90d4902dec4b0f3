/*
 * Holds what the offer classes share: the injected repository and persistent data, and the unlock
 * tests on world level. It also holds a handler, tagged with TIMEOVER plus OFFERS_OFFSET, that
 * triggers OFFER_START with the offer and then calls the overridable unlockedFirst. Subclasses
 * override check, unlockedFirst and cheat. At game start, offersReset advances the era-unlock
 * offer or resets the smart-booster offer, unless the suspended value has reached
 * FIRST_HOURS_DURATION_TCEO.
 */
using Evolution.Enums;
using Evolution.Models;
using Mr.ObraRa.Scripts.Models;
using Evolution.Extensions;

namespace Evolution.Managers.Offers {
    public class BaseOffer 
    {
        [DagonInjection]
        protected IOfferRepository offerRepository;
        [DagonInjection]
        protected  PersistentData _data;
        protected int UNLOCKLEVEL { get; }
        protected OfferEnum OFFERENUM { get; }


        protected bool isUnlocked()
        {
            // Both bounds must hold: the world level must be at least UNLOCKLEVEL and also at
            // least UNLOCKLEVEL plus OFFERS_OFFSET.
            return _data.levelData.worldLevel >= UNLOCKLEVEL
                   && UNLOCKLEVEL +Global.OFFERS_OFFSET <= _data.levelData.worldLevel;
        }
        protected bool isUnlockedFirst(int inIndexLevel) {
            // This is an exact match, true only at the single world level that is inIndexLevel
            // above UNLOCKLEVEL.
            return (_data.levelData.worldLevel == inIndexLevel + UNLOCKLEVEL);
        }



        [Mail(MailEnum.TIMEOVER + Global.OFFERS_OFFSET)]
        void unlocklevel(int indexCreature)
        {
            this.trigger(MailEnum.OFFER_START, this);

            unlockedFirst();
            
        }

        protected virtual void unlockedFirst() { }


        

        [Mail(MailEnum.DECODE_GAME_MODALS)]
        protected virtual void cheat() { }

        [Mail(MailEnum.STARTGAME_CONTROLLER)]
        private void offersReset()
        {
            if (_data.suspend.IsSuspended >= Global.FIRST_HOURS_DURATION_TCEO) return;
            switch (OFFERENUM) {
                case OfferEnum.ERA_UNLOCK:
                    if (_data.eraData.era >= 1366)
                        _data.offerCollection.UpdateNextOfferStruct(OFFERENUM);
                    break;
                case OfferEnum.SMART_BOOSTER:
                    Global.ResetOfferDataSmartBooster();
                    break;
            }
        }

        protected virtual bool check() { return isUnlocked() && _data.tutorialNewData.tutorialStep <= (int) TutorialStepEnum.VIP_ON_LEVEL_SPAWN_FEJSU; }
    }
}
