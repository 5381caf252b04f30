/*
 * Checks Global's save data, scene order, random draws, voice lines and scene change, each test
 * starting from a fresh save store.
 */
using System.Collections.Generic;
using System.Linq;
using ILRuntime.Redstone;
using Main.JOJO.Scenes;
using UnityEngine;
using Xunit;

namespace Main.Tests
{
    public class GlobalTests : GameTest
    {
        [Fact]
        public void FirstStartIsFreshAndARestartReadsWhatWasSaved()
        {
            var global = Global.Ins;
            Assert.Same(global, Global.Ins);
            Assert.Equal(0, global.SaveData.SceneChangeIndex);
            Assert.Empty(global.SaveData.StaticFoodTypes1);
            // Creating Global begins the 欢迎界面 page, and on a first start the index is 0 and the
            // pools are empty.
            Assert.Equal(new[] { "EventCollect.PageBegin(欢迎界面)" }, Lines);

            global.GetFoodType1();
            global.GetToyType();
            global.UpdateSceneChange();
            global.Save();
            // Dispose drops the singleton, so the next Ins reads back what Save stored.
            global.Dispose();

            var restarted = Global.Ins.SaveData;
            Assert.Equal(1, restarted.SceneChangeIndex);
            Assert.Equal(global.SaveData.StaticFoodTypes1, restarted.StaticFoodTypes1);
            Assert.Equal(global.SaveData.StaticToyTypes, restarted.StaticToyTypes);
            // One toy drawn from three leaves two in the saved pool.
            Assert.Equal(2, restarted.StaticToyTypes.Count);
        }

        [Fact]
        public void SceneOrderFollowsTheSavedIndex()
        {
            var global = Global.Ins;
            // Calls without an argument step through the order for index 0, and a call with a
            // scene name gives the scene after that one.
            Assert.Equal(new[] { "喂食", "玩玩具", "洗澡", "睡觉" }, Enumerable.Range(0, 4).Select(_ => global.GetNextScene()));
            Assert.Equal("洗澡", global.GetNextScene("玩玩具"));

            // Each UpdateSceneChange starts the order at another scene, and the third wraps back
            // to index 0.
            global.UpdateSceneChange();
            Assert.Equal("玩玩具", global.GetNextScene());
            global.UpdateSceneChange();
            Assert.Equal("洗澡", global.GetNextScene());
            global.UpdateSceneChange();
            Assert.Equal("喂食", global.GetNextScene());
        }

        [Fact]
        public void DrawsGiveTheWholeSetBeforeStartingAgain()
        {
            var global = Global.Ins;
            var dishes = new[] { global.GetFoodType1(), global.GetFoodType1() };
            // The first dish pool holds only 鸡蛋羹 and 米糊. Two draws empty it, and a third draw
            // refills it and takes one, leaving one dish saved.
            Assert.Equal(new[] { FoodType.鸡蛋羹, FoodType.米糊 }, dishes.OrderBy(dish => dish));
            Assert.Contains(global.GetFoodType1(), dishes);
            Assert.Single(global.SaveData.StaticFoodTypes1);

            var toys = new[] { global.GetToyType(), global.GetToyType(), global.GetToyType() };
            Assert.Equal(new[] { ToyType.火车, ToyType.积木, ToyType.风车 }, toys.OrderBy(toy => toy));

            // An empty pool gives Null.
            Assert.Equal(FoodType.Null, Global.GetRandomRemove(new List<FoodType>()));
        }

        [Fact]
        public void VoiceLinesFollowTheSceneAndTheSavedIndex()
        {
            var global = Global.Ins;
            Assert.Equal("vYX1901003", global.GetNextSceneVoice("喂食"));
            Assert.Equal("vYX1901006", global.GetNextSceneVoice("玩玩具"));
            Assert.Equal("vYX1901007", global.GetNextSceneVoice("洗澡"));
            Assert.Equal(string.Empty, global.GetNextSceneVoice("睡觉"));

            // StartVoiceContentIndex picks the mom's line, voice and animation, as well as the
            // sleep-over line.
            global.SaveData.StartVoiceContentIndex = 1;
            Assert.Equal("vYX1901002", global.GetMomVoice());
            Assert.StartsWith("咳咳咳", global.GetMomContent());
            Assert.Equal("咳嗽", global.GetMomAni());
            Assert.Equal("vYX1905008", global.GetSleepOverVoice());
            Assert.StartsWith("你把JOJO照顾得真不错", global.GetSleepOverContent());
        }

        [Fact]
        public void ShowNextSceneSavesReportsAndLoadsTheNextScene()
        {
            // These UI objects are created so that ShowNextScene can find them.
            new GameObject("UI切换气泡");
            new GameObject("UI对话框");
            var global = Global.Ins;
            var scene = new SScene();
            global.GetFoodType1();

            global.ShowNextScene(scene, "喂食", "米糊", 0.5f, "开场卧室", "气泡");

            Assert.Equal("米糊", global.LinkName);
            // The page path is reported from the given scene and element before the page changes
            // and the scene loads.
            Assert.Equal(new[]
            {
                "EventCollect.PageBegin(欢迎界面)", "EventCollect.PagePath(开场卧室, 气泡)",
                "EventCollect.PageEnd(欢迎界面)", "EventCollect.PageBegin(做饭喂食场景)",
                "SceneManager.LoadScene(Loading)", "SceneManager.LoadScene(喂食)"
            }, Lines);
            global.Dispose();
            // The dish drawn earlier is still in the reloaded pool, which shows that ShowNextScene
            // saved the data.
            Assert.Single(Global.Ins.SaveData.StaticFoodTypes1);

            // Adding the load component twice to one scene returns the same instance.
            Assert.Same(Global.Ins.AddLoadScomp(scene), Global.Ins.AddLoadScomp(scene));
            Assert.IsType<DialogBox>(Global.Ins.AddDialogBoxScomp(scene));
        }
    }
}
