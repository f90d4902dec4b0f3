/*
 * Tests the game's mail bus and its manager wiring with ZooController objects built in code.
 * GM.sendMail sends a mail to every enabled receiver, or to one target when one is given. A second
 * broadcast of the same mail in one tick is ignored. GrandManager.tick moves to the next tick. A
 * GameController that is enabled hands its managers out, and disabling it takes them back. The
 * tests read each controller's DNAps after a RECALC to see which mails arrived.
 */
using System;
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Managers.Zoo;
using Evolution.Models;
using Evolution.Observer;
using UnityEngine;
using Xunit;

namespace Evolution.Tests
{
    public class BusTests : Game
    {
        public BusTests()
        {
            Launch();
        }

        /// <summary>A zoo creature's controller as the zoo map holds it, with one alien that adds half its DNA.</summary>
        private static ZooController Zoo(string name)
        {
            var controller = new GameObject(name).AddComponent<ZooController>();
            controller.model = new ZooCreatureModel { CreatureTypedModel = new CreatureTypedModel { DNAClickValue = 2f } };
            // The curve is 50 at both 0 and 10, so at level 1 the alien adds 50% of its
            // DNAClickValue. Its value of 4 adds 2, and a RECALC lifts DNAps from the base 2 to 4.
            controller.model.CreatureTypedModel.alienTagAffects.aliens.Add(new ZooCreatureModel
            {
                level = 1,
                tagAffect = new AnimationCurve(new Keyframe(0f, 50f), new Keyframe(10f, 50f)),
                CreatureTypedModel = new CreatureTypedModel { DNAClickValue = 4f }
            });
            return controller;
        }

        /// <summary>
        /// Changes the alien's DNA so that a later RECALC shows up in DNAps.
        /// </summary>
        private static void SetAlienDna(ZooController controller, float dna) =>
            controller.model.CreatureTypedModel.alienTagAffects.aliens[0].CreatureTypedModel.DNAClickValue = dna;

        [Fact]
        public void MailReachesTheMailMethodsOfEnabledBeansOncePerTickOrItsTarget()
        {
            ZooController zoo = Zoo("Zoo"), other = Zoo("Other");
            // Before any mail DNAps is the base DNAClickValue alone.
            Assert.Equal(2f, zoo.DNAps);

            GM.sendMail(MailEnum.RECALC, BiomeEnum.SWAMP);
            Assert.Equal(4f, zoo.DNAps);
            Assert.Equal(4f, other.DNAps);

            SetAlienDna(zoo, 8f);
            SetAlienDna(other, 8f);
            // A second broadcast in the same tick is dropped, so DNAps stays 4 rather than 2 + 8 ×
            // 0.5 = 6.
            GM.sendMail(MailEnum.RECALC, BiomeEnum.SWAMP);
            Assert.Equal(4f, zoo.DNAps);

            // A mail with a target gets through in the same tick: other becomes 2 + 8 × 0.5 = 6,
            // and zoo is untouched.
            GM.sendMail(MailEnum.RECALC, BiomeEnum.SWAMP, other);
            Assert.Equal(6f, other.DNAps);
            Assert.Equal(4f, zoo.DNAps);

            // The tick moves on before the next mail. Other is disabled and keeps 6, while zoo
            // recomputes to 2 + 12 × 0.5 = 8.
            GrandManager.tick(Time.deltaTime);
            SetAlienDna(zoo, 12f);
            SetAlienDna(other, 12f);
            other.gameObject.SetActive(false);
            zoo.trigger(MailEnum.RECALC, BiomeEnum.SWAMP);
            Assert.Equal(8f, zoo.DNAps);
            Assert.Equal(6f, other.DNAps);
        }

        [Fact]
        public void EnabledBeanGetsTheManagersAndDataAndIsGivenToThem()
        {
            var gameController = new GameObject("GameController").AddComponent<GameController>();
            PersistentData.Instance.biomeLevel = new[] { 2, 0, 3 };
            PersistentData.Instance.zooCreatures.Add(new ZooCreatureModel { id = "unicorn", unlockSpawning = true });

            Assert.Equal(37, GrandManager.ZooManager.GetTotalBiomesLvel());
            Assert.Equal(1, GrandManager.ZooManager.getZooCountByZooCreatureEnum(ZooCreatureEnum.unicorn));

            // Once the GameController is disabled, reaching ZooManager through GrandManager
            // throws. The managers are only handed out while it is enabled.
            gameController.gameObject.SetActive(false);
            Assert.Throws<NullReferenceException>(() => GrandManager.ZooManager.GetTotalBiomesLvel());
        }

        [Fact]
        public void PausingTheAppMutesTheWorldMusicUntilItResumes()
        {
            var gameController = new GameObject("GameController").AddComponent<GameController>();
            // Switching to location 3 starts the bgm_3 music.
            GM.sendMail(MailEnum.SWITCH_LOCATION, 3);
            AudioSource music = GameObject.Find("bgm_3").GetComponent<AudioSource>();
            Assert.True(music.isPlaying);

            // SendMessage calls the pause handler. Pausing sets the volume to 0, and resuming
            // brings it back to 1.
            gameController.gameObject.SendMessage("OnApplicationPause", true);
            Assert.Equal(0f, music.volume);
            gameController.gameObject.SendMessage("OnApplicationPause", false);
            Assert.Equal(1f, music.volume);
        }
    }
}
