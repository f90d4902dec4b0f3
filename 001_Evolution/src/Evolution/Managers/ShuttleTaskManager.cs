/*
 * Runs the shuttle task queue stored on dataService.shuttle. Game mails reach sendMail, which
 * turns them into progress on the front task through sendEvent and then steps that task once
 * through clickCurrentTask. clickCurrentTask moves the task through the NONE, WAITING, START,
 * SHOW_EGG, FLY and COMPLETED states, pours fuel into the four branches and re-queues BASIC tasks.
 * Fuel for power, heat, cold and chemical sits at indices 0 to 3 of the shuttle's arrays and is
 * compared with the task target into shuttle.result; checkMaxFuel empties the flagged branches and
 * frees their seats. finishFly turns a delivered egg into egg storage and zoo creature entries,
 * and most changes are saved at once with dataService.saveProfile.
 */
using Evolution.Models;
using Evolution.Observer;
using System.Collections.Generic;
using System.Linq;
using Evolution.Enums;

namespace Evolution.Managers
{
    public partial class ShuttleTaskManager : ISubcriber
    {
        [DagonInjection]
        private IDataService dataService;

        public ShuttleModel Shuttle
        {
            get => dataService.shuttle;
        }

        public void finishFly(Item inEgg)
        {
            // Adds one zoo creature per hatch, all in MEADOW, each copied from the zoo model whose
            // id is the egg's creature name. If there is no such model, nothing is added, saved or
            // sent. Otherwise it ends by counting one COLLECT_TICKETS event.
            void addEggToZoo(Models.PersistentData persistentData, Item egg)
            {
                var creatureEnum = egg.getCreatureEnum();

                var currentZooCreatureModel = persistentData
                                              .creaturesWithParameters
                                              .GetCreatureModelById(creatureEnum.ToString());

                if (currentZooCreatureModel == null)
                    return;

                // For hatchCount 3 three new models are added; for 0 none are added, though the
                // save and the event still happen.
                for (int i = 0; i < egg.hatchCount; i++)
                {
                    var model = new ZooCreatureModel(currentZooCreatureModel, creatureEnum, false)
                    {
                        biomeEnum = BiomeEnum.MEADOW
                    };

                    persistentData.creaturesWithParameters.creaturesModels.Add(model);
                }

                dataService.saveProfile();

                sendEvent(TaskType.COLLECT_TICKETS);
            }

            // The egg waits in the lab's egg storage (12 places) for an incubator of its biome.
            var storage = dataService.persistentData.eggStorageModel.EggStorageList;
            // At 12 or more stored entries the egg gets no storage entry, but the zoo creatures
            // below are still added.
            if (storage.Count < 12)
            {
                storage.Add(new EggStorageItem { model = new IncubatorModel { hasEgg = true, typeEgg = GameController.instance.zooPrefabs.getBiomeByZooCreatureEnum(inEgg.getCreatureEnum()) } });
                dataService.saveProfile();
            }

            addEggToZoo(dataService.persistentData, inEgg);

            // This counter change has no save of its own; it relies on the saveProfile in
            // sendEvent.
            dataService.gameProfile.droppedEggsCount += inEgg.hatchCount;
            sendEvent(TaskType.HATCH_CREATURES, inEgg.hatchCount);

            // Finally, branches flagged full in shuttle.result are emptied and their seats freed.
            checkMaxFuel();
        }

        public bool[] getActivePassenger()
        {
            return dataService.shuttle.active;
        }

        public void setPassengerToSeat(BranchType inBranchType)
        {
            // Branch types outside the four listed keep index 0 and so use the power seat.
            int index = 0;

            switch (inBranchType)
            {
                case BranchType.power:
                    index = 0;
                    break;
                case BranchType.heat:
                    index = 1;
                    break;
                case BranchType.cold:
                    index = 2;
                    break;
                case BranchType.chemical:
                    index = 3;
                    break;
            }

            var shuttle = dataService.shuttle;

            // An occupied seat is left untouched. A free seat takes the last free alien, its
            // branch fuel is reset to 0 and that alien leaves the free resource list; an empty
            // free list makes Last throw.
            if (shuttle.active[index] == false)
            {
                var persistentData = dataService.persistentData;
                string alien = persistentData.freeAlienResource.Last();
                var alienType = alien.getCreatureEnum();

                shuttle.active[index] = true;
                shuttle.passengerTypes[index] = alienType;
                shuttle.saveBranchValue(inBranchType, 0);

                persistentData.removeAlienResource(alien);

                dataService.saveProfile();
            }
        }

        /// <summary>
        /// Reads shuttle.result as clickCurrentTask computed it and does not clear the flags.
        /// Example: result {true, false, true, false} empties power and cold and frees seats 0 and
        /// 2. The profile is saved only if a branch was flagged.
        /// </summary>
        public void checkMaxFuel()
        {
            var shuttle = dataService.shuttle;

            bool[] result = shuttle.result;

            bool hasDeactivated = false;

            for (int index = 0; index < result.Length; index++)
            {
                if (result[index] == false)
                    continue;

                switch (index)
                {
                    case 0:
                        shuttle.saveBranchValue(BranchType.power, 0);
                        break;
                    case 1:
                        shuttle.saveBranchValue(BranchType.heat, 0);
                        break;
                    case 2:
                        shuttle.saveBranchValue(BranchType.cold, 0);
                        break;
                    case 3:
                        shuttle.saveBranchValue(BranchType.chemical, 0);
                        break;
                    default:
                        break;
                }

                shuttle.active[index] = false;
                hasDeactivated = true;
            }

            if (hasDeactivated)
            {
                dataService.saveProfile();
            }
        }

        /// <summary>
        /// The queue is refilled with the defaults first, so Peek has a task to read.
        /// </summary>
        private void sendEvent(TaskType inTaskType, float inValue = 1)
        {
            ShuttleTaskModel shuttleTaskModel;
            queueDefaults();

            if (dataService.shuttle.shuttleTaskModelsQueue.Count == 0)
            {
                return;
            }

            shuttleTaskModel = dataService.shuttle.shuttleTaskModelsQueue.Peek();

            // FOR_LEVEL tasks do not collect progress; every other type adds the value of its own
            // events to the front task.
            switch (shuttleTaskModel.type)
            {
                case TaskType.FOR_LEVEL:
                    break;
                // Example: a COLLECT_TICKETS front task at 4 that receives a COLLECT_TICKETS event
                // of 3 goes to 7. An event of any other type changes nothing, though the profile
                // is still saved.
                case var type when type == inTaskType:
                    shuttleTaskModel.currentCount = inValue + shuttleTaskModel.currentCount;
                    break;
            }

            dataService.saveProfile();
        }

        /// <summary>
        /// Returns the first FOR_FUEL task in queue order that is not COMPLETED; First throws if
        /// the queue has none.
        /// </summary>
        public ShuttleTaskModel getLastTaskWithFuel()
        {
            return dataService.shuttle.shuttleTaskModelsQueue
                .First(taskModel
                        => taskModel.type == TaskType.FOR_FUEL
                           && taskModel.TaskState != TaskStates.COMPLETED);
        }

        public float getProgressFuelInBranch(BranchType inBranchType)
        {
            var shuttle = dataService.shuttle;
            var fuelTask = getLastTaskWithFuel();

            // Capacities are 3000, 5000 and 10000 for COMMON, MEDIUM and MAX, so MEDIUM with 2500
            // in the branch gives 0.5.
            float maxFuelValue = fuelTask.TypeFuel switch
            {
                FuelType.COMMON => 3000,
                FuelType.MEDIUM => 5000,
                FuelType.MAX => 10000,
                var _ => 0
            };

            float value = 0f;
            switch (inBranchType)
            {
                case BranchType.power:
                    value = shuttle.getBranchValue(BranchType.power);
                    break;
                case BranchType.heat:
                    value = shuttle.getBranchValue(BranchType.heat);
                    break;
                case BranchType.cold:
                    value = shuttle.getBranchValue(BranchType.cold);
                    break;
                case BranchType.chemical:
                    value = shuttle.getBranchValue(BranchType.chemical);
                    break;
            }

            return value / maxFuelValue; // normalized value
        }

        /// <summary>
        /// Advances the front task by one state per call and saves once at the end. inIndexStage -1
        /// is the path sendMail uses; any other value sends SHOW_EGG to COMPLETED instead of FLY
        /// and, in COMPLETED, hands the index to shuttle.testSlot instead of retiring the task.
        /// </summary>
        public void clickCurrentTask(int inIndexStage)
        {
            var persistentData = dataService.persistentData;

            Msg.log("click - " + inIndexStage);
            // Filling an empty queue first gives the Peek below a task to read.
            queueDefaults();

            var shuttle = dataService.shuttle;
            var taskModel = dataService.shuttle.shuttleTaskModelsQueue.Peek();

            if (taskModel.TaskState != TaskStates.COMPLETED)
            { // выполнено ли все так как надо, цикл по веткам корабля и проверка заполненности топливом
                for (int index = 0; index < shuttle.result.Length; index++)
                {
                    shuttle.result[index] = false;
                }

                // Each index i is read as the BranchType with value i and flagged when its fuel
                // reaches the target: with TargetCount 3000, power at 3000 and heat at 1200,
                // result starts true, false.
                for (int index = 0; index < shuttle.result.Length; index++)
                {
                    float value = shuttle.getBranchValue((BranchType) index);

                    shuttle.result[index] = value >= taskModel.TargetCount;
                }
            }

            // This lookup runs before the state switch on every click, so the queue must hold an
            // unfinished FOR_FUEL task, or the call throws before any state changes.
            var taskFuel = getLastTaskWithFuel();
            int fuelCapacity = taskFuel.TypeFuel switch
            {
                FuelType.COMMON => 3000,
                FuelType.MEDIUM => 5000,
                FuelType.MAX => 10000,
                var _ => 0
            };

            switch (taskModel.TaskState)
            {
                case TaskStates.NONE:
                    Msg.log("STATE_NONE");
                    // выполнится однократно последнее задание из дефолтных
                    if (persistentData.shuttleDefault[0] == taskModel.Id)
                    {
                        shuttle.checkParams();

                        // выключетель достигнут кодом (окно больше не будет запущено кодом, при старте игры)
                        persistentData.shuttleDefault[0] = null;
                    }

                    taskModel.TaskState = TaskStates.WAITING;
                    break;
                case TaskStates.WAITING:
                    Msg.log("STATE_WAITING");
                    taskModel.TaskState = TaskStates.START;
                    break;
                case TaskStates.START:
                    Msg.log("STATE_START");

                    // START fills all four branches with the fuel task's full capacity, for
                    // example 5000 each for MEDIUM.
                    fuelAddAll(fuelCapacity);
                    taskModel.TaskState = TaskStates.SHOW_EGG;
                    break;
                case TaskStates.SHOW_EGG:
                    Msg.log("STATE_SHOW_EGG");

                    if (inIndexStage == -1)
                    {
                        taskModel.TaskState = TaskStates.FLY;
                    }
                    else
                    {
                        taskModel.TaskState = TaskStates.COMPLETED;
                    }

                    break;
                case TaskStates.FLY:
                    Msg.log("STATE_FLY");

                    // On failure the flags are cleared and the task goes back to START, so the
                    // loop below empties nothing; on success only the branches flagged full are
                    // emptied.
                    if (shuttle.checkResult()) // заполнены все ветки
                    {
                        Msg.log("task result true");

                        taskFuel.TaskState = TaskStates.NONE;
                        taskModel.TaskState = TaskStates.COMPLETED;
                    }
                    else // одна или несколько не заполнены
                    {
                        Msg.log("task result false");
                        for (var index = 0; index < shuttle.result.Length; index++)
                        {
                            shuttle.result[index] = false;
                        }
                        taskModel.TaskState = TaskStates.START;
                    }

                    for (int index = 0; index < shuttle.result.Length; index++)
                    {
                        if (shuttle.result[index] == false)
                        {
                            continue;
                        }

                        shuttle.saveBranchValue((BranchType)index, 0);
                    }

                    // Speed grows by 0.05 on every FLY click, whether the check passed or not.
                    shuttle.speed += 0.05f;

                    break;
                case TaskStates.COMPLETED:
                    Msg.log("STATE_COMPLETED");
                    Msg.log("task Id = " + taskModel.Id);

                    // The task is set back to NONE first, so with an index other than -1 it stays
                    // in the queue and its next click starts the cycle again.
                    taskModel.TaskState = TaskStates.NONE;

                    if (inIndexStage == -1)
                    {
                        Msg.log("inIndexStage == -1");
                        shuttle.currentOrder = 0;

                        var shuttleTaskModel = shuttle.shuttleTaskModelsQueue.First(model => model.Id == taskModel.Id);
                        shuttle.shuttleTaskModelsQueue.Remove(shuttleTaskModel);
                        // "BASIC_n_TaskTime" is read as "B_n": a three-character id picks its BASIC
                        // follow-up from its last character (the task goes to the queue's end); any
                        // other id queues nothing.
                        var id = taskModel.Id.Replace("BASIC", "B").Replace("_TaskTime", "").ToCharArray();

                        Msg.log("length - " + id.Length);
                        Msg.log(string.Join("", id));

                        // Example: BASIC_2_TaskTime shortens to B_2, length 3, so the case '2'
                        // below runs.
                        char? idch = id.Length == 3 ? id[id.Length - 1] : (char?) null;

                        switch (idch)
                        {
                            case '1':
                                shuttle.shuttleTaskModelsQueue.Enqueue(
                                    new ShuttleTaskModel("BASIC_1_TaskTime",
                                        ShuttleTaskModelProvider.DefaultModels));
                                break;
                            case '2':
                                shuttle.shuttleTaskModelsQueue.Enqueue(
                                    new ShuttleTaskModel("BASIC_2_TaskTime",
                                        ShuttleTaskModelProvider.DefaultModels));
                                break;
                            case '3':
                                shuttle.shuttleTaskModelsQueue.Enqueue(
                                    new ShuttleTaskModel("BASIC_3_TaskTime",
                                        ShuttleTaskModelProvider.DefaultModels));
                                break;
                            case '4':
                                shuttle.shuttleTaskModelsQueue.Enqueue(
                                    new ShuttleTaskModel("BASIC_4_TaskTime",
                                        ShuttleTaskModelProvider.DefaultModels));
                                break;
                        }

                        // The seated passenger types and the seat flags are handed to persistent
                        // data before the fuel task is reset to NONE.
                        persistentData.setAlienPassenger(shuttle.passengerTypes);
                        persistentData.setFreeAlienResource(shuttle.active);

                        taskFuel.TaskState = TaskStates.NONE;
                    }
                    else
                    {
                        Msg.log("inIndexStage != -1");
                        shuttle.testSlot(inIndexStage);
                    }

                    break;
                default:
                    Msg.log("BUG not state");
                    break;
            }

            // One save covers whichever state branch ran, including the result flags computed
            // above.
            dataService.saveProfile();
        }

        /// <summary>
        /// Marks the first FOR_ALL_STAGE task that is not yet COMPLETED as COMPLETED; First throws
        /// if there is none.
        /// </summary>
        public void clearAllStage()
        {
            var model =
                dataService.shuttle.shuttleTaskModelsQueue.First(item
                    => item.type == TaskType.FOR_ALL_STAGE
                       && item.TaskState != TaskStates.COMPLETED);

            model.TaskState = TaskStates.COMPLETED;

            dataService.saveProfile();
        }

        /// <summary>
        /// Adds inValue to one branch and counts the same amount as a COLLECT_FUEL_SHUTTLE event,
        /// which also saves the profile.
        /// </summary>
        private void fuelAdd(BranchType inBranchType, int inValue)
        {
            var shuttle = dataService.shuttle;
            var currentValue = shuttle.getBranchValue(inBranchType);
            float newValue = currentValue + inValue;

            shuttle.saveBranchValue(inBranchType, newValue);
            // the fuel goes on to the stage being built and to the launch's tank
            shuttle.pour(inBranchType, inValue);

            sendEvent(TaskType.COLLECT_FUEL_SHUTTLE, inValue);
        }

        /// <summary>
        /// Each call counts four events, so a COLLECT_FUEL_SHUTTLE front task gains four times
        /// inValue: fuelAddAll(3000) adds 12000 to it.
        /// </summary>
        public void fuelAddAll(int inValue)
        {
            fuelAdd(BranchType.power, inValue);
            fuelAdd(BranchType.heat, inValue);
            fuelAdd(BranchType.cold, inValue);
            fuelAdd(BranchType.chemical, inValue);
        }

        public void sendMail(Mail inMail)
        {
            var command = inMail.name;

            // RANK_UP expects a boxed bool in inMail.data, and COLLECT_TICKETS and
            // COLLECT_FUEL_SHUTTLE expect a boxed int; anything else makes the cast throw before
            // the event is counted.
            switch (command)
            {
                case MailEnum.HATCH_CREATURES:
                    sendEvent(TaskType.HATCH_CREATURES);
                    break;
                case MailEnum.COLLECT_NEW_ZOO_CREATURE:
                    sendEvent(TaskType.COLLECT_NEW_ZOO_CREATURE);
                    break;
                case MailEnum.RANK_UP:
                    if (((bool)inMail.data) == false)
                    {
                        sendEvent(TaskType.LVL_UP);
                    }
                    else
                    {
                        sendEvent(TaskType.FOR_LEVEL);
                    }
                    break;
                case MailEnum.COLLECT_TICKETS:
                    sendEvent(TaskType.COLLECT_TICKETS,(int) inMail.data);
                    break;
                case MailEnum.OPEN_BOX:
                    sendEvent(TaskType.OPEN_BOX);
                    break;
                // WATCH_VIDEO counts nothing and is not in TASK_MAILS, so it does not step the
                // task either.
                case MailEnum.WATCH_VIDEO:
                    break;
                case MailEnum.REWARDED:
                    sendEvent(TaskType.REWARDED);
                    break;
                case MailEnum.COLLECT_PLANET_RESOURCE:
                    sendEvent(TaskType.COLLECT_PLANET_RESOURCE);
                    break;
                case MailEnum.COLLECT_ALIEN_RESOURCE:
                    sendEvent(TaskType.COLLECT_ALIEN_RESOURCE);
                    break;
                case MailEnum.UPGRADE_ADULT_CREATURE:
                    sendEvent(TaskType.UPGRADE_ADULT_CREATURE);
                    break;
                case MailEnum.COLLECT_GEM:
                    sendEvent(TaskType.COLLECT_GEM);
                    break;
                case MailEnum.COLLECT_FUEL_SHUTTLE:
                    sendEvent(TaskType.COLLECT_FUEL_SHUTTLE, (int) inMail.data);
                    break;
            }

            // a task's event also moves the front task one step on, as its flight
            if (TASK_MAILS.Contains(command))
                clickCurrentTask(-1);
        }

        /// <summary>
        /// Lists every mail handled above except WATCH_VIDEO; only these step the front task after
        /// their event.
        /// </summary>
        private static readonly MailEnum[] TASK_MAILS =
        {
            MailEnum.HATCH_CREATURES, MailEnum.COLLECT_NEW_ZOO_CREATURE, MailEnum.RANK_UP, MailEnum.COLLECT_TICKETS,
            MailEnum.OPEN_BOX, MailEnum.REWARDED, MailEnum.COLLECT_PLANET_RESOURCE, MailEnum.COLLECT_ALIEN_RESOURCE,
            MailEnum.UPGRADE_ADULT_CREATURE, MailEnum.COLLECT_GEM, MailEnum.COLLECT_FUEL_SHUTTLE
        };

        /// <summary>
        /// An empty queue gets the default tasks, in their order.
        /// </summary>
        private void queueDefaults()
        {
            // Only an empty queue is refilled, in DefaultModels.Keys order, so a partly finished
            // queue is never topped up.
            if (dataService.shuttle.shuttleTaskModelsQueue.Count == 0)
                foreach (string id in ShuttleTaskModelProvider.DefaultModels.Keys)
                    dataService.shuttle.shuttleTaskModelsQueue.Enqueue(new ShuttleTaskModel(id, ShuttleTaskModelProvider.DefaultModels));
        }

        public object getOwner()
        {
            return this;
        }

        /// <summary>
        /// Returns false for every mail name, so no mail is marked to skip.
        /// </summary>
        public bool isSkip(MailEnum inMailName)
        {
            return false;
        }

        public void checkActivation()
        {
            TaskType frontTaskType = dataService.shuttle.shuttleTaskModelsQueue.Peek().type;

            switch (frontTaskType)
            {
                case TaskType.HATCH_CREATURES:

                    break;
                case TaskType.FOR_LEVEL:

                    break;
            }
        }
    }
}
