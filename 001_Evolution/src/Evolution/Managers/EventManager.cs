using System.Collections.Generic;
using Evolution.Models;
using UnityEngine;

namespace Evolution.Managers
{
    public class EventManager
    {
        /// <summary>
        /// Event names are kept as constants so callers such as showingEvent compare against one
        /// spelling.
        /// </summary>
        public const string HALLOWEEN = "HALLOWEEN2020";
        public const string HAPPY_NEW_YEAR = "HAPPY_NEW_YEAR2020";
        /// <summary>
        /// Seasonal event definitions, read together with the local and server time fields below.
        /// </summary>
        private List<EventModel> modelsConfig;
        private int currentTime;
        private int serverTime;
        private bool isWrongTime;
        private bool isMerged;

        public void merge()
        {
        }

        public float clickGhost(int inIndexWorld)
        {
            return 0f;
        }

        public void tick(float inDeltaTime)
        {
        }

        public bool showingEvent(string inNameEvent)
        {
            return false;
        }
    }
}
