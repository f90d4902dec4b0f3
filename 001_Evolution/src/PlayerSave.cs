/*
 * Serializable data shapes for store products, quests and rewards, a wrapper around one integer
 * time value, and the enums for locale, reward and task kinds. These types hold data and do no
 * work. The one derived member, ProductStruct.name, returns ServerID, so the two always agree.
 */
using System;

/// <summary>
/// Members take implicit values from 0 in declared order, so inserting or reordering them changes
/// the meaning of any stored index.
/// </summary>
public enum LocaleType
{
    EN,
    RU,
    DE,
    FR,
    PT,
    JA,
    CN,
    KR,
    ES,
}

[Serializable]
public struct ProductStruct
{
    public string productName;
    public int gemValue;
    public SKU2 StoreSKU;
    public string ServerID;
    public int[] NotAvailableMapIDs;
    public string StoreID;

    /// <summary>
    /// The catalogue names a product by its server id ("100.platinum": 100 gems).
    /// </summary>
    public string name => ServerID;
}

[Serializable]
public struct QuestStruct
{
    public string name;
    public string description;
    public TaskType taskType;
    public float taskValue;
    public RewardType rewardType;
    public float reward;
}

[Serializable]
public struct RewardModel
{
    public RewardType type;
    public float value;
    public int level;
    public BranchType branch;
    public UnityEngine.GameObject fromObj;
}

/// <summary>
/// Values run from 0 in declared order, so inserting or reordering members changes the meaning of
/// serialized rewards.
/// </summary>
public enum RewardType
{
    none,
    incomeX2,
    warpAD,
    pigX2,
    creature,
    gems,
    coins,
    merger,
    gemvault,
    goldDna,
    dailyRestore,
    skin,
    boosterpack,
    boosterpackEpic,
    shuttleboost,
    alienDNA,
    lastCreature,
    lastSkin,
    incomeX2Value,
    skinEra,
    gemsPurchased,
    lastOneSkin,
    pigCoins,
    coinspack
}

/// <summary>
/// Values run from 0 in declared order, so serialized quests keep their meaning only if new members
/// go at the end.
/// </summary>
public enum TaskType
{
    none,
    eggs,
    clicks,
    buyEvos,
    combo,
    era,
    upgrades,
    boosts,
    merge,
    upgradesEpic,
    coins,
    shuttleFuel,
    HATCH_CREATURES,
    COLLECT_NEW_ZOO_CREATURE,
    LVL_UP,
    FOR_LEVEL,
    COLLECT_TICKETS,
    OPEN_BOX,
    REWARDED,
    COLLECT_PLANET_RESOURCE,
    COLLECT_ALIEN_RESOURCE,
    UPGRADE_ADULT_CREATURE,
    COLLECT_GEM,
    COLLECT_FUEL_SHUTTLE,
    FOR_FUEL,
    FOR_ALL_STAGE
}

[Serializable]
public struct UnixTime
{
    public int unixtime;
}
