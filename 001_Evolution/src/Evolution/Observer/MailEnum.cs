using UnityEngine;

namespace Evolution.Observer
{
    /// <summary>
    /// The values count up one by one instead of being powers of two. Combining members with |
    /// gives other members, for example CHANGE_TARGET_TO_FUEL | CLICK_CREATURE equals
    /// MERGE_CREATURE (1 | 2 = 3). Compare members with == rather than HasFlag.
    /// </summary>
    [System.FlagsAttribute]
    public enum MailEnum
    {
        /// <summary>
        /// CHANGE_COINS is 0, so an unset MailEnum field reads as CHANGE_COINS.
        /// HasFlag(CHANGE_COINS) is true for every value.
        /// </summary>
        CHANGE_COINS = 0,
        CHANGE_TARGET_TO_FUEL = 1,
        CLICK_CREATURE = 2,
        MERGE_CREATURE = 3,
        BUY_CREATURE = 4,
        COMBO_CREATURE = 5,
        HATCH_ALIENS = 6,
        UPGRADE_BIOMES = 7,
        UPGRADES_CREATURE = 8,
        CHANGE_EVO_POINTS = 9,
        FULL_EVO_POINTS = 10,
        LAUNCH_MAX_FUEL = 11,
        CHANGE_FUEL = 12,
        /// <summary>
        /// The Description attribute is metadata only. It does not change the numeric value.
        /// </summary>
        [System.ComponentModel.Description("Для рекламы")] GC_START = 13,//запуск гугл клауда
        TICK = 14,
        TICK_PER_SECOND = 15,
        HTTP_REQUEST_JSON = 16,
        ADMOB_HandleUserEarnedReward = 17,
        ADMOB_HandleReward = 18,
        EGGS = 19,
        INCUBATOR_REFRESH = 20,
        SWITCH_LOCATION = 21,
        OPEN_WINDOW = 22,
        CLOSE_WINDOW = 23,
        SHUTTLE_FLYING_START = 24,
        SHUTTLE_CONSTRACTION_COMPLETED = 25,
        CREATURE_UNLOCKED_FIRST = 26,
        QUEST_COMPLETED = 27,
        PURCHASE = 28,
        WORLD_RESET = 29,
        WORLD_RESETED = 30,
        GEMS_SPENT = 31,
        GEMS_INCOME = 32,
        AD_LAUNCH = 33,
        AD_REWARDED = 34,
        AD_FAILED = 35,
        LEVEL_UP = 36,
        AD_ENDED = 37,
        AD_STARTED = 38,
        AD_AVAILABLE = 39,
        AD_CLOSED = 40,
        AD_OPENED = 41,
        SWITCH_GAMEMODE = 42,
        OFFERS_REFRESH = 43,
        WORLD_UNLOCKED = 44,
        [System.ComponentModel.Description("Для рекламы")] WORLD_ASCEND = 45,
        [System.ComponentModel.Description("Для рекламы")] NEW_DAY = 46,
        [System.ComponentModel.Description("Для рекламы")] USE_OFFER = 47,
        [System.ComponentModel.Description("Для рекламы")] BUY_OFFER = 48,
        [System.ComponentModel.Description("Для рекламы")] BOUGHT_PRODUCT = 49,
        CHEAT_OFFER = 50,
        [System.ComponentModel.Description("Для рекламы")] TROPHY_TAKE_REWARD = 51,
        OPENED_BOOSTER = 52,
        MERGED_CREATURE = 53,
        TO_CONSOLE = 54,
        OFFERS_RESET = 55,
        CHECK_OFFERWALL = 56,
        BEFORE_REFRESH_AFTER_SLEEP = 57,
        BIOME_REFRESH = 58,
        HAS_FRESH_SAVE = 59,
        INTERSTITIAL_SHOWED = 60,
        INTERSTITIAL_FAILED = 61,
        SHOW_INTERSTITIAL_ALARM = 62,
        HIDE_INTERSTITIAL_ALARM = 63,
        FIRST_INTERSTITIAL_SHOWED_THIS_SESSION = 64,
        /// <summary>
        /// AFTER_TICK jumps to 256, which leaves 65 through 255 free for new members.
        /// </summary>
        AFTER_TICK = 256,
        NONE,
        BUY_MYSTERY_BOX_LUXURY_ACTION,
        CLAIM_ALL_REWARD,
        CLICK_CODEX,
        CLICK_HATCHING,
        COMBINER_CREATURE,
        DECODE_GAME_MODALS,
        GAIN_RUB,
        MERGER_CREATURE,
        OFFER_START,
        OFFER_STARTERPACK,
        OFFLINE_TIME,
        QUEST_COMPLETE_MODAL,
        REBIRTH_CREATURES_COINS,
        SPEND_PREMIUM,
        STARTGAME_CONTROLLER,
        TIMEOVER,
        TRADE_CREATURE,
        UPGRADE_FORFEJSU,
        ZOO_RECALC,
        CHANGE_COOLDOWN_EVENT,
        UPDATE_MONEY_EVENT,
        UPDATE_COOLDOWN_EVENT_BUTTON,
        HATCH_CREATURES,
        COLLECT_NEW_ZOO_CREATURE,
        RANK_UP,
        COLLECT_TICKETS,
        OPEN_BOX,
        WATCH_VIDEO,
        REWARDED,
        COLLECT_PLANET_RESOURCE,
        COLLECT_ALIEN_RESOURCE,
        UPGRADE_ADULT_CREATURE,
        COLLECT_GEM,
        COLLECT_FUEL_SHUTTLE,
        REOPEN_POPUPS,
        RECALC,
        START,
        TAKE_REWARD,
        INIT,
        BEFORE_INIT
    }
}
