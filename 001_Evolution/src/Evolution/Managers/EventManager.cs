using System.Collections.Generic;
using Evolution.DBs;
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

        /// <summary>
        /// Whole seconds not yet handed to the events, and the day (in the event's time zone) whose
        /// gems the events count.
        /// </summary>
        private float deltaTime;
        private int day;

        /// <summary>
        /// The save's list of events that modelsConfig holds (a restored save brings another).
        /// </summary>
        private List<EventModel> events;

        /// <summary>
        /// The config's events, each merged by name into the save's event of that name (a new one
        /// joins the save), so that modelsConfig holds the save's events with the config's settings.
        /// </summary>
        public void merge()
        {
            PersistentData data = PersistentData.Instance;
            if (data.events == null)
                data.events = new List<EventModel>();
            modelsConfig = new List<EventModel>();
            foreach (EventSettings settings in DBGameConfig.Instance.gameConfigItem.settings.events)
            {
                EventModel config = new EventModel
                {
                    EventName = settings.EventName, isEnabled = settings.isEnabled,
                    startDate = settings.startDate, endDate = settings.endDate, dayly = settings.dayly,
                    cooldownGhost = settings.cooldownGhost, cooldownGhostAfterClick = settings.cooldownGhostAfterClick,
                    cooldownTime = settings.cooldownTime, maximumGemsOfDay = settings.maximumGemsOfDay
                };
                EventModel saved = data.events.Find(model => model.EventName == config.EventName);
                if (saved == null)
                    data.events.Add(saved = config);
                else
                    saved.merge(config);
                modelsConfig.Add(saved);
            }
            events = data.events;
            isMerged = true;
        }

        /// <summary>
        /// The showing event's ghost was tapped: its gems are paid, up to the day's maximum.
        /// </summary>
        public float clickGhost(int inIndexWorld)
        {
            EventModel model = modelsConfig?.Find(item => showingEvent(item.EventName));
            if (model == null)
                return 0f;
            float gems = model.gems;
            float cooldown = model.click(inIndexWorld);
            model.gems = Mathf.Min(model.gems, model.maximumGemsOfDay);
            if (model.gems > gems)
                GameController.instance.AddGems((int)(model.gems - gems), model.EventName);
            return cooldown;
        }

        /// <summary>
        /// Once per whole second, by the device clock: an event inside its dates starts, counts its
        /// time and sends its ghost when due.
        /// </summary>
        public void tick(float inDeltaTime)
        {
            if (!isMerged || events != PersistentData.Instance.events)
                merge();
            currentTime = (int)Utils.convertDateTimeToSeconds1970(Utils.getCurrentDateTime());
            int today = Utils.convertDateTimeToDay1970(Utils.getCurrentDateTime(), GameController.instance.getSecondsToUTCEvent());
            if (today != day)
                modelsConfig.ForEach(model => model.gems = 0);
            day = today;
            deltaTime += inDeltaTime;
            if (deltaTime < 1f)
                return;
            int seconds = (int)deltaTime;
            deltaTime -= seconds;
            foreach (EventModel model in modelsConfig)
            {
                if (!model.isEnabled || currentTime < model.startDate || currentTime >= model.endDate)
                    continue;
                if (!model.showing && model.showingFirst)
                    model.toActive();
                if (!model.showing)
                    continue;
                model.updateTick(seconds);
                if (model.showing && model.doSpawnGhost())
                {
                    GameController.instance.spawnGhost(model.EventName);
                    model.toActive();
                }
            }
        }

        /// <summary>
        /// The event is inside its dates and shows.
        /// </summary>
        public bool showingEvent(string inNameEvent)
        {
            EventModel model = modelsConfig?.Find(item => item.EventName == inNameEvent);
            return model != null && model.isEnabled && model.startDate <= currentTime && currentTime < model.endDate && model.showing;
        }
    }
}
