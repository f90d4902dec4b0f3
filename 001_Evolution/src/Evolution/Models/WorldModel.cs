namespace Evolution.Models
{
    /// <summary>
    /// Миры по веткам — те же массивы, что worldData, worldDataCulture и worldDataWar в сохранении.
    /// </summary>
    public class WorldModel
    {
        public readonly WorldStruct[] science;
        public readonly WorldStruct[] culture;
        public readonly WorldStruct[] war;

        public WorldModel(WorldStruct[] inScience, WorldStruct[] inCulture, WorldStruct[] inWar)
        {
            science = inScience;
            culture = inCulture;
            war = inWar;
        }

        private WorldStruct[] ofBranch(BranchType inBranchType)
        {
            return inBranchType == BranchType.culture ? culture : inBranchType == BranchType.war ? war : science;
        }

        /// <summary>
        /// Мир inEvoWorld во всех ветках: наука, культура, война.
        /// </summary>
        public WorldStruct[] getWorldStruct(int inEvoWorld)
        {
            return new[] { science[inEvoWorld], culture[inEvoWorld], war[inEvoWorld] };
        }

        public WorldStruct getWorldStruct(int inEvoWorld, BranchType inBranchType)
        {
            return ofBranch(inBranchType)[inEvoWorld];
        }

        /// <summary>
        /// Существо inIndex мира inEvoWorld ветки (пустое, если его нет).
        /// </summary>
        public CreatureStruct getWorldStruct(int inEvoWorld, BranchType inBranchType, int inIndex)
        {
            CreatureStruct[] creatures = ofBranch(inBranchType)[inEvoWorld].creaturesArray;
            return creatures != null && inIndex < creatures.Length ? creatures[inIndex] : default;
        }

        /// <summary>
        /// Мир inEvoWorld ветки получает состояние inWorldStructs[inIndex].
        /// </summary>
        public void unlockWorld(int inEvoWorld, BranchType inBranchType, WorldStruct[] inWorldStructs, int inIndex)
        {
            ofBranch(inBranchType)[inEvoWorld] = inWorldStructs[inIndex];
        }

        /// <summary>
        /// В мире ветки есть существа.
        /// </summary>
        public bool hasCreatures(int inEvoWorld, BranchType inBranchType)
        {
            return ofBranch(inBranchType)[inEvoWorld].creaturesNum > 0;
        }
    }
}
