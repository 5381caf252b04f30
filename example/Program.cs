// Does the engine's part for Global: makes the scene objects the code looks up, then plays one day
// as the game's scenes would and calls the rest of Global once. The stand-ins print what reaches them.
using System;
using System.Threading.Tasks;
using Babybus.CodingTools;
using ILRuntime.Redstone;
using Main.JOJO.Scenes;
using UnityEngine;

// Global finds these objects by name, so the names must match exactly; the back button is also
// kept so it can be pressed later.
var backButton = new GameObject("返回按钮");
new GameObject("UI切换气泡");
new GameObject("UI对话框");
new GameObject("广告Canvas");
new GameObject("[ProfilerManager]");
var camera = new Camera();
// GetCameraInformation returns the transform of the object with this name, so CameraMove below
// ends at this position and rotation.
var pose = new GameObject("床边").transform;
pose.position = new Vector3(1f, 1.5f, -2f);
pose.eulerAngles = new Vector3(10f, 180f, 0f);

var global = Global.Ins;
var scene = new SScene();
global.AddBackButtonEvent(backButton);
Console.WriteLine($"SceneChangeIndex: {global.SaveData.SceneChangeIndex}");

global.LoadScene("开始场景");
Console.WriteLine($"{global.GetMomAni()}: {global.GetMomContent()}");
// Wait blocks until PlayVoice runs its callback, so a voice is never cut off by the next step.
Wait(done => Global.PlayVoice(global.GetMomVoice(), done));

var cur = "开始场景";
// Each pass asks for the scene after the current one, and the day ends once that scene is 睡觉.
while (cur != "睡觉")
{
    var next = global.GetNextScene(cur);
    var voice = global.GetNextSceneVoice(next);
    Console.WriteLine($"next scene: {next}, voice: {voice}");
    // 睡觉 has no voice and gives an empty string, so nothing is awaited for it.
    if (voice != string.Empty)
    {
        Wait(done => Global.PlayVoice(voice, done));
    }
    var link = "泡奶粉";
    if (next == "喂食")
    {
        global.FoodType = global.GetFoodType1();
        Console.WriteLine($"dishes: {global.FoodType}, {global.GetFoodType2()}");
        // The link name is the drawn dish or toy, and the back button's statistics message is
        // built from it.
        link = global.FoodType.ToString();
    }
    else if (next == "玩玩具")
    {
        global.ToyType = global.GetToyType();
        link = global.ToyType.ToString();
    }
    else if (next == "洗澡")
    {
        link = "脱尿布";
    }
    global.ShowNextScene(scene, next, link, 0.5f, cur, "下一步");
    if (next == "洗澡")
    {
        // ResetGravity comes first so that SetGravity takes gravity from -9.81 to -0.981; pressing
        // the back button puts -9.81 back.
        global.ResetGravity();
        global.SetGravity();
        Console.WriteLine($"gravity in the bath: {Physics.gravity.y}");
        backButton.Press();
        Console.WriteLine($"gravity after the back button: {Physics.gravity.y}");
    }
    cur = next;
}
Console.WriteLine(global.GetSleepOverContent());
Wait(done => Global.PlayVoice(global.GetSleepOverVoice(), done));
// Moving on the scene order and saving it makes the next run start the day with another order.
global.UpdateSceneChange();
global.Save();
Console.WriteLine($"saved SceneChangeIndex: {global.SaveData.SceneChangeIndex}");

Console.WriteLine($"IsDebug: {Global.IsDebug}");
global.HideAdvertising();
Console.WriteLine($"广告Canvas found after HideAdvertising: {GameObject.Find("广告Canvas") != null}");
Global.OpenFeedback();
Wait(done => Global.PlayBgm("bgm", done));
Global.PlayLoopSound("loop");
global.PlayTwiceSound("twice", 0.3f);
await Task.Delay(1000);
global.StopTwiceSound("twice");
Wait(done => Global.PlaySoundTween("tween", done));
var audio = await Global.PlayVoiceLength("length");
Console.WriteLine($"PlayVoiceLength: {audio.Length}");
Wait(done => Global.CameraMove(camera, "床边", 0.5f, done));
Console.WriteLine($"camera at ({camera.transform.position.x}, {camera.transform.position.y}, {camera.transform.position.z})");
Global.CollectSendAioloBegin("JOJO001", "开始按钮", "点击", "第一次");
return 0;

// Waits for a callback that a sound or tween runs.
static void Wait(Action<Action> start)
{
    // TrySetResult keeps a second call of the callback from throwing, and the ten-second limit
    // turns a callback that never runs into an exception instead of a hang.
    var done = new TaskCompletionSource();
    start(() => done.TrySetResult());
    if (!done.Task.Wait(TimeSpan.FromSeconds(10)))
    {
        throw new TimeoutException("a callback did not run");
    }
}
