namespace Evolution.Models
{
    /// <summary>
    /// Карта мира и её награды.
    /// </summary>
    public class MapModel
    {
        public class Rewards
        {
            public Item[] items = new Item[0];
        }

        public Rewards rewards = new Rewards();
    }
}
