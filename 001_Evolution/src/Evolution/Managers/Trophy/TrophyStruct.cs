/*
 * Only level is saved to JSON; value invokes getValue, which throws while it is null.
 */
using System;

namespace Evolution.Managers.Trophy {
    [Serializable]
    public struct TrophyStruct
    {
        public int level;

        [Newtonsoft.Json.JsonIgnore]
        public int value => getValue();
        [Newtonsoft.Json.JsonIgnore]
        public Func<int> getValue;
    }
}
