/*
 * Checks Global's calls into scenes, statistics, sound, tweens and the native shell by the lines
 * the stub classes write to the console, which GameTest collects in order. Sound and tween tests
 * wait on callbacks that run after real delays.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Babybus.CodingTools;
using Babybus.CodingTools.LitJson;
using Main.JOJO.Scenes;
using UnityEngine;
using Xunit;

namespace Main.Tests
{
    public class EngineTests : GameTest
    {
        [Fact]
        public void LoadSceneMovesThePageAndLoadsThroughTheLoadingScene()
        {
            // Each load ends the current statistics page and begins the page named for the scene,
            // then loads the loading scene and the target. An unknown scene gets an empty page
            // name, and a second argument replaces the loading scene Loading.
            Global.Ins.LoadScene("喂食");
            Global.Ins.LoadScene("未知场景", "Loading2");

            Assert.Equal(new[]
            {
                "EventCollect.PageBegin(欢迎界面)",
                "EventCollect.PageEnd(欢迎界面)", "EventCollect.PageBegin(做饭喂食场景)",
                "SceneManager.LoadScene(Loading)", "SceneManager.LoadScene(喂食)",
                "EventCollect.PageEnd(做饭喂食场景)", "EventCollect.PageBegin()",
                "SceneManager.LoadScene(Loading2)", "SceneManager.LoadScene(未知场景)"
            }, Lines);
        }

        [Fact]
        public void BackButtonReportsTheStepOnceAndPutsTheGravityBack()
        {
            var backButton = new GameObject("返回按钮");
            var global = Global.Ins;
            global.AddBackButtonEvent(backButton);
            global.ResetGravity();
            global.SetGravity();
            global.LinkName = "米糊";

            backButton.Press();

            Assert.Equal(string.Empty, global.LinkName);
            Assert.Equal(-9.81f, Physics.gravity.y);
            // Skip(1) drops the PageBegin written when Global is created. The step is reported
            // with a message built from 做饭喂食场景, the link name and 返回数.
            Assert.Equal(new[]
            {
                "EventCollect.Sends(JOJO008)", "EventCollect.Append(做饭喂食场景做米糊返回数)",
                "EventCollect.PagePath(做饭喂食场景, 返回按钮)",
                "EventCollect.PageEnd(欢迎界面)", "EventCollect.PageBegin(欢迎界面)",
                "SceneManager.LoadScene(Loading)", "SceneManager.LoadScene(主场景)"
            }, Lines.Skip(1));

            // With LinkName now empty, a second press only changes page and loads 主场景, with no
            // statistics lines.
            var before = Lines.Length;
            backButton.Press();
            Assert.Equal(new[]
            {
                "EventCollect.PageEnd(欢迎界面)", "EventCollect.PageBegin(欢迎界面)",
                "SceneManager.LoadScene(Loading)", "SceneManager.LoadScene(主场景)"
            }, Lines.Skip(before));
        }

        [Fact]
        public void GravityAdvertisingAndFeedback()
        {
            var global = Global.Ins;
            global.ResetGravity();
            global.SetGravity();
            // SetGravity after ResetGravity gives a tenth of the standard -9.81.
            Assert.Equal(-0.981f, Physics.gravity.y);
            global.ResetGravity();
            Assert.Equal(-9.81f, Physics.gravity.y);

            new GameObject("广告Canvas");
            new GameObject("[ProfilerManager]");
            global.HideAdvertising();
            // Find skips objects that are not active, so null here means HideAdvertising has
            // hidden or removed both objects.
            Assert.Null(GameObject.Find("广告Canvas"));
            Assert.Null(GameObject.Find("[ProfilerManager]"));

            Global.OpenFeedback();
            const string prefix = "UNI.Native.OpenProtocolForSuccess(babybus://business/openFeedback, [data, ";
            var line = Lines.Last();
            Assert.StartsWith(prefix, line);
            // The dictionary prints as [data, value], so cutting off the prefix and the closing
            // "])" leaves the JSON value: a map from each question to a list of strings.
            var questions = JsonMapper.ToObject<Dictionary<string, List<string>>>(line[prefix.Length..^2]);
            Assert.Equal(new[] { "游戏黑屏闪退怎么办？", "游戏没有背景音乐？" }, questions.Keys);
        }

        [Fact]
        public void StatisticsHelpersSendTheirCallAndMessage()
        {
            Global.CollectSendAioloBegin("JOJO001", "按钮");
            // With a fourth argument, the first three go to AiolosEventBegin and the fourth
            // follows as an Append message.
            Global.CollectSendAioloBegin("JOJO002", "按钮", "点击", "备注");

            Assert.Equal(new[]
            {
                "EventCollect.AiolosEventBegin(JOJO001, 按钮)",
                "EventCollect.AiolosEventBegin(JOJO002, 按钮, 点击)", "EventCollect.Append(备注)"
            }, Lines);
        }

        [Fact]
        public async Task SoundsRunTheirCallbacksAndTwiceSoundStops()
        {
            WaitFor(done => Global.PlaySound("sound", done));
            WaitFor(done => Global.PlayVoice("voice", done));
            var audio = await Global.PlayVoiceLength("length");
            Assert.True(audio.Length > 0f);
            var watch = Stopwatch.StartNew();
            // The tween helper is expected to wait about the voice's length before it runs its
            // callback.
            WaitFor(done => Global.PlaySoundTween("tween", done));
            // The timer ticks in whole milliseconds, so it may end a little before the length.
            Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(audio.Length * 0.9));

            int Twice() => Lines.Count(line => line.EndsWith("(twice)") || line.EndsWith("(again)"));
            Global.Ins.PlayTwiceSound("twice", 0.3f);
            // again is started twice, so a single Stop has to end both repetitions; five lines
            // means at least the three starts and two repeats.
            Global.Ins.PlayTwiceSound("again", 0.3f);
            Global.Ins.PlayTwiceSound("again", 0.3f);
            WaitUntil(() => Twice() >= 5);
            Global.Ins.StopTwiceSound("twice");
            Global.Ins.StopTwiceSound("again");
            // The pause lets a repeat that is already due finish before the count is taken; after
            // that, no line may be added.
            await Task.Delay(500);
            var stopped = Twice();
            await Task.Delay(1000);
            Assert.Equal(stopped, Twice());
        }

        [Fact]
        public void CameraMoveEndsAtTheStoredPoseAndRunsItsAction()
        {
            var pose = new GameObject("床边").transform;
            pose.position = new Vector3(1f, 2f, 3f);
            pose.eulerAngles = new Vector3(0f, 90f, 0f);
            var camera = new Camera();

            WaitFor(done => Global.CameraMove(camera, "床边", 0.1f, done));

            Assert.True(camera.transform.position == pose.position);
            // The rotation is awaited rather than asserted, because its tween may finish after the
            // callback that ended the wait.
            WaitUntil(() => camera.transform.eulerAngles == pose.eulerAngles);
        }
    }
}
