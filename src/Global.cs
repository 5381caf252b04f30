/*
 * Keeps the shared state for a baby-care game as a singleton and wraps the calls its scenes make.
 * It loads CareBabyData in Awake and writes it back in Save; the scene-order, food, toy and voice
 * getters all read it, so none of them may run before Awake. GetNextScene turns the saved order
 * index into a queue of scene names that shrinks as scenes are visited. LoadScene, ShowNextScene
 * and the back-button handler move between scenes and keep page tracking paired through
 * _umengSceneName. The static members wrap event reporting, audio playback and camera tweens.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using DG.Tweening;
using UnityEngine;
using Babybus;
using Babybus.CodingTools;
using Babybus.Uno;
using ILRuntime.Redstone;
using Babybus.CodingTools.LitJson;
using UniApi;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

namespace Main.JOJO.Scenes
{
    public class Global : SSingleton<Global>
    {
        /// <summary>
        /// Set after the first Awake, so the opening page-begin event is sent once for the welcome
        /// page.
        /// </summary>
        private bool _isEnter;
        /// <summary>
        /// Name of the page currently open for page tracking; LoadScene ends this name before it
        /// begins the next one.
        /// </summary>
        private string _umengSceneName;
        /// <summary>
        /// Label of the activity the player is in; the back button reports it once and then clears
        /// it.
        /// </summary>
        public string LinkName;
        
        /// <summary>
        /// Working queue of the scenes still to visit, filled lazily by GetNextScene and consumed
        /// from the front.
        /// </summary>
        public List<string> SceneChangeTypes;
        /// <summary>
        /// Holds the physics gravity captured by ResetGravity; zero means nothing has been captured
        /// yet.
        /// </summary>
        public static Vector3 Gravity = Vector3.zero;
        /// <summary>
        /// Used both as the DataSave init description and as the key the save JSON is stored under.
        /// </summary>
        public const string DATA_DESC = ".宝贝来当家";
        /// <summary>
        /// Refill pool for the first food draw; RandomItem copies it into the saved list once that
        /// list is used up.
        /// </summary>
        private List<FoodType> _foodTypes1 = new List<FoodType>
        {
            FoodType.鸡蛋羹, FoodType.米糊
        };
        
        private List<FoodType> _foodTypes2 = new List<FoodType>
        {
            FoodType.果汁, FoodType.水果沙拉
        };

        private List<ToyType> _toyTypes = new List<ToyType>
        {
            ToyType.火车,ToyType.积木,ToyType.风车
        };
        /// <summary>
        /// The three possible visit orders; SaveData.SceneChangeIndex 0, 1 or 2 selects which one
        /// GetNextScene loads.
        /// </summary>
        private string[] _sceneChangeTypes1 = new string[] {"喂食", "玩玩具", "洗澡", "睡觉"};
        private string[] _sceneChangeTypes2 = new string[] {"玩玩具", "喂食", "洗澡", "睡觉"};
        private string[] _sceneChangeTypes3 = new string[] {"洗澡", "喂食", "玩玩具", "睡觉"};
        /// <summary>
        /// The three start arrays are parallel and are read at the same StartVoiceContentIndex, so
        /// text, animation and voice key stay matched.
        /// </summary>
        private string[] _startSceneVoiceContents = new string[] {"妈妈今天要做卫生！你来帮忙照顾JOJO吧！", "咳咳咳，妈妈今天感冒了！一起帮忙照顾一下JOJO！", "妈妈要去做家务了，帮我照顾一下JOJO！"};
        private string[] _startSceneAniName = new string[]{"期待","咳嗽","期待"};
        private string[] _startSceneVoices = new string[] {"vYX1901001", "vYX1901002", "vYX1901005"};

        /// <summary>
        /// The sleep arrays are also read with StartVoiceContentIndex, so the closing line pairs
        /// with the opening line of the same run.
        /// </summary>
        private string[] _sleepSceneVoiceContents = new string[]
        {
            "喔~，JOJO睡得真香，谢谢你的帮助，晚安！", "你把JOJO照顾得真不错，谢谢你，明天见！",
            "你真是个小帮手，JOJO照顾得真好，晚安！"
        };
        private string[] _sleepSceneVoices = new string[] {"vYX1905002", "vYX1905008", "vYX1905009"};


        public FoodType FoodType = FoodType.Null;
        public ToyType ToyType = ToyType.Null;

        /// <summary>
        /// Reads the build flag on every access instead of caching it.
        /// </summary>
        public static bool IsDebug => LazyEasyAccess<BasicEntry>.Ins.IsDebugBuild();
        public Global() : base(true)
        {
        }

       
        /// <summary>
        /// InitSaveData runs first so SaveData exists before anything else reads it.
        /// </summary>
        protected override void Awake()
        {
            InitSaveData();
            WindowDebug.Num = 6;
            if (!_isEnter)
            {
                _umengSceneName = "欢迎界面";
                CollectPageBegin(_umengSceneName);
            }

            _isEnter = true;
        }

        /// <summary>
        /// Sends the FAQ JSON built by Json under the "data" key to the native feedback protocol.
        /// </summary>
        public static void OpenFeedback()
        {
            var feedback = new Dictionary<string, string>();
            feedback.Add("data", Json());
            UNI.Native.OpenProtocolForSuccess("babybus://business/openFeedback", feedback);
        }

        /// <summary>
        /// Builds a map from each FAQ question to its list of answers, serializes it and logs the
        /// result before returning it.
        /// </summary>
        static string Json()
        {
            var blackScreenAnswers = new List<string>()
            {
                "请先确认游戏是最新版本，然后清空手机上其他软件的进程在试试。若仍然无法解锁，请反馈给我们您的手机型号、系统版本、闪退游戏名称。",
            };

            var noMusicAnswers = new List<string>()
            {
                "请先确认游戏是最新版本，如果已是最新版本，则麻烦清空下游戏进程，再次打开游戏。"
            };
            var collect = new Dictionary<string, List<string>>
            {
                {
                    "游戏黑屏闪退怎么办？", blackScreenAnswers
                },
                {
                    "游戏没有背景音乐？",noMusicAnswers
                }
                
            };
            var json = BBJson.Serialize(collect);
            DebugBuild.LogError(json);
            return json;
        }

        public CareBabyData SaveData { get ; private set; }
        
        /// <summary>
        /// DataSave.Init must run before GetString. A null string means nothing has been saved yet,
        /// so a fresh CareBabyData is used.
        /// </summary>
        private void InitSaveData()
        {
            DataSave.Init(DATA_DESC);
            var jsonData = DataSave.GetString(DATA_DESC);
            SaveData = null == jsonData ? new CareBabyData() : JsonMapper.ToObject<CareBabyData>(jsonData);
        }

        /// <summary>
        /// Drops the cached queue so the next GetNextScene rebuilds it from the updated
        /// SceneChangeIndex instead of continuing the old order.
        /// </summary>
        public void UpdateSceneChange()
        {
            if (SceneChangeTypes != null)
            {
                SceneChangeTypes.Clear();
                SceneChangeTypes = null;
            }
            SaveData.UpdateSceneChangeIndex();
            

        }
        
        /// <summary>
        /// 保存情况
        /// </summary>
        public void Save()
        {
            if (SaveData != null)
            {
                // Writes the whole SaveData object as JSON under DATA_DESC, the same key
                // InitSaveData reads.
                DataSave.SetValue<string>(DATA_DESC, JsonMapper.ToJson(SaveData));
            }
            else
            {
                DebugBuild.LogError("存档数据为空!");
            }
        }
        
        /// <summary>
        /// Each draw removes the chosen value from the saved list, so a value does not come back
        /// until the pool has been refilled.
        /// </summary>
        public FoodType GetFoodType1()
        {
            return RandomItem(SaveData.StaticFoodTypes1, _foodTypes1);
        }
        
        public FoodType GetFoodType2()
        {

            return RandomItem(SaveData.StaticFoodTypes2, _foodTypes2);
            
        }
        
        public ToyType GetToyType()
        {
            return RandomItem(SaveData.StaticToyTypes, _toyTypes);
            
        }
        /// <summary>
        /// Maps a scene name to the voice key that announces it. Any other name, "睡觉" included,
        /// gives an empty string.
        /// </summary>
        public string GetNextSceneVoice(string nextSceneName)
        {
            switch (nextSceneName)
            {
                case "喂食":
                    return "vYX1901003";
                case "玩玩具":
                    return "vYX1901006";
                case "洗澡":
                    return "vYX1901007";
            }

            return string.Empty;
        }

        /// <summary>
        /// StartVoiceContentIndex must be 0 to 2, the length of the start and sleep arrays.
        /// </summary>
        public string GetMomVoice()
        {
            return _startSceneVoices[SaveData.StartVoiceContentIndex];
        }

        public string GetMomContent()
        {
            return _startSceneVoiceContents[SaveData.StartVoiceContentIndex];
        }

        public string GetMomAni()
        {
            return _startSceneAniName[SaveData.StartVoiceContentIndex];
        }
        public string GetSleepOverVoice()
        {
            return _sleepSceneVoices[SaveData.StartVoiceContentIndex];
        }

        public string GetSleepOverContent()
        {
            return _sleepSceneVoiceContents[SaveData.StartVoiceContentIndex];
        }

        /// <summary>
        /// Returns the next scene and removes it from the queue. When curSceneName is found,
        /// everything up to and including it is dropped first.
        /// </summary>
        public string GetNextScene(string curSceneName = null)
        {
            if (SceneChangeTypes == null)
            {
                SceneChangeTypes = new List<string>();
            }
            
            // An empty queue is rebuilt from the saved order. A new list is refilled this way, and
            // so is one that the previous calls have emptied.
            if (SceneChangeTypes.Count == 0)
            {
                switch (SaveData.SceneChangeIndex)
                {
                    case 0:
                		SceneChangeTypes.AddRange(_sceneChangeTypes1);
                        break;
                    case 1:
                		SceneChangeTypes.AddRange(_sceneChangeTypes2);
                        break;
                    case 2:
                		SceneChangeTypes.AddRange(_sceneChangeTypes3);
                        break;
                    default:
                        DebugBuild.LogError("错误！");
                        break;
                }

            }
            // Example: with index 1 the queue is {"玩玩具","喂食","洗澡","睡觉"}; passing "喂食" finds
            // position 1, RemoveRange(0,2) leaves {"洗澡","睡觉"}, "洗澡" is returned and {"睡觉"}
            // remains.
            if (curSceneName != null)
            {
                var index = -1;
                for (var i = 0; i < SceneChangeTypes.Count; i++)
                {
                    if (SceneChangeTypes[i].Equals(curSceneName))
                    {
                        index = i;
                        break;
                    }
                }

                // If curSceneName is not in the queue, nothing is skipped and the head is returned
                // as with a null argument.
                if (index != -1)
                {
                    SceneChangeTypes.RemoveRange(0, index + 1);
                }
            }
        
            // Pop from the front so the following call continues from the next entry.
            var cur = SceneChangeTypes[0];
            SceneChangeTypes.RemoveAt(0);
            return cur;
        }

        /// <summary>
        /// Refills the list from items when it is empty and then takes one random element out of
        /// it. A non-empty list is drawn from as it is, so its earlier removals persist.
        /// </summary>
        private T RandomItem<T>(List<T> list, List<T> items)
        {
            if (list == null)
            {
                list = new List<T>();
            }
            if (list.Count == 0)
            {
                list.AddRange(items);
            }
            return GetRandomRemove(list);
        }
        
        /// <summary>
        /// Returns default(T) for a null or empty list. Random.Range with int bounds excludes the
        /// upper bound, so any index from 0 to Count-1 can be drawn.
        /// </summary>
        public static T GetRandomRemove<T>(List<T> list)
        {
            if (list == null || list.Count == 0)
            {
                return default(T);
            }
            var item = list[Random.Range(0, list.Count)];
            // Remove deletes the first element equal to the picked one, so with duplicates a
            // different slot than the picked index may be removed.
            list.Remove(item);
            return item;
        }
        
        /// <summary>
        /// On press, reports which activity was left, then plays the button's scale animation and,
        /// when it finishes, returns to the main scene.
        /// </summary>
        public void AddBackButtonEvent(GameObject backButton)
        {
            backButton.OnDown(() =>
            {
                // The events are only sent while LinkName holds a value; a label that matches no
                // case sends nothing but is still cleared.
                if (null != LinkName && LinkName != string.Empty)
                {
                    switch (LinkName)
                    {
                        case "米糊":
                            CollectSendUA("JOJO008", "做饭喂食场景做米糊返回数");
                            CollectSendAioloPagePath("做饭喂食场景", "返回按钮");
                            break;
                        case "鸡蛋羹":
                            CollectSendUA("JOJO011", "做饭喂食场景做鸡蛋羹返回数");
                            CollectSendAioloPagePath("做饭喂食场景", "返回按钮");
                            break;
                        case "水果沙拉":
                            CollectSendUA("JOJO014", "做饭喂食场景做水果沙拉返回数");
                            CollectSendAioloPagePath("做饭喂食场景", "返回按钮");
                            break;
                        case "果汁":
                            CollectSendUA("JOJO017", "做饭喂食场景做果汁返回数");
                            CollectSendAioloPagePath("做饭喂食场景", "返回按钮");
                            break;
                        case "火车":
                            CollectSendUA("JOJO020", "玩玩具场景拼火车返回数");
                            CollectSendAioloPagePath("玩玩具场景", "返回按钮");
                            break;
                        case "积木":
                            CollectSendUA("JOJO023", "玩玩具场景搭积木房子返回数");
                            CollectSendAioloPagePath("玩玩具场景", "返回按钮");
                            break;
                        case "风车":
                            CollectSendUA("JOJO026", "玩玩具场景荷兰风车返回数");
                            CollectSendAioloPagePath("玩玩具场景", "返回按钮");
                            break;
                        case "脱尿布":
                            CollectSendUA("JOJO029", "洗澡场景脱尿布返回数");
                            CollectSendAioloPagePath("洗澡场景", "返回按钮");
                            break;
                        case "洗澡":
                            CollectSendUA("JOJO032", "洗澡场景洗澡返回数");
                            CollectSendAioloPagePath("洗澡场景", "返回按钮");
                            break;
                        case "穿尿布":
                            CollectSendUA("JOJO035", "洗澡场景穿尿布返回数");
                            CollectSendAioloPagePath("洗澡场景", "返回按钮");
                            break;
                        case "泡奶粉":
                            CollectSendUA("JOJO038", "睡觉场景泡奶粉返回数");
                            CollectSendAioloPagePath("睡觉场景", "返回按钮");
                            break;
                        case "哄睡觉":
                            CollectSendUA("JOJO041", "睡觉场景哄睡返回数");
                            CollectSendAioloPagePath("睡觉场景", "返回按钮");
 
                            break;
                       
                    }

                    // Clearing the label keeps a second press from reporting the same activity
                    // again.
                    LinkName = string.Empty;
                }
                backButton.PlayScale(() =>
                {
                    // Restores the gravity captured by ResetGravity before leaving, in case the
                    // scene changed Physics.gravity through SetGravity.
                    if (Gravity != Vector3.zero)
                    {
                        Physics.gravity = Gravity;

                    }
                    LoadScene("主场景", "Loading");
                });
            });
        }





        /// <summary>
        /// Maps a sound name to its repeating coroutine so the repetition can be stopped later by
        /// name.
        /// </summary>
        private Dictionary<string,Coroutine> _twiceSounds;

        /// <summary>
        /// Plays the sound once, replays it when it finishes, and also restarts it every time
        /// seconds with a very large repeat count. A later call with the same name stops the earlier
        /// repeat, so StopTwiceSound stops the one that is left.
        /// </summary>
        public void PlayTwiceSound(string soundName,float time)
        {
            if (null == _twiceSounds)
            {
                _twiceSounds = new Dictionary<string, Coroutine>();
            }
            // The first playback replays the sound once more through AudioManager when it
            // completes.
            PlaySound(soundName, () =>
            {
                  	MonoSingleton<AudioManager>.Ins.PlaySound(soundName, AudioPlayMode.AlwaysPlay);
            });
            // Each tick of the repeating timer plays the sound again with the same
            // replay-on-complete chain. The third argument is the repeat count.
            var coroutine = MonoSingleton<MyCoroutine>.Ins.InvokeRepeatingWaitForSeconds(() =>
            {
                PlaySound(soundName, () =>
                {
                    
                    MonoSingleton<AudioManager>.Ins.PlaySound(soundName, AudioPlayMode.AlwaysPlay);
                  
                    
                });
            }, time, 268435455);
            // The new coroutine is started before the old one for this name is stopped, and then
            // it replaces the old one in the map.
            if (_twiceSounds.ContainsKey(soundName))
            {
                MonoSingleton<MyCoroutine>.Ins.StopCoroutine(_twiceSounds[soundName]);
            }
            _twiceSounds[soundName] = coroutine;
        }

        /// <summary>
        /// Destroys the playing audio first, so the sound stops even when no repeat was registered
        /// for the name.
        /// </summary>
        public void StopTwiceSound(string soundName)
        {
            MonoSingleton<AudioManager>.Ins.DestroyAudio(soundName);
            
            if (null == _twiceSounds)
            {
                return;
            }
            if (_twiceSounds.ContainsKey(soundName))
            {
                MonoSingleton<MyCoroutine>.Ins.StopCoroutine(_twiceSounds[soundName]);
                _twiceSounds.Remove(soundName);
            }
        }
        /// <summary>
        /// 加载场景
        /// </summary>
        /// <param name="sceneName"></param>
        /// <param name="loadName"></param>
        /// <param name="sceneIsAssetBundle"></param>
        /// <param name="loadingIsAssetBundle"></param>
        public void LoadScene(string sceneName, string loadName = "Loading",bool sceneIsAssetBundle = true,bool loadingIsAssetBundle = true)
        {
            // Closes the page for the current name, maps sceneName to a tracking name (empty if
            // unmapped), and opens it before the load starts.
            CollectPageEnd(_umengSceneName);
            _umengSceneName = GetUmengName(sceneName);
            CollectPageBegin(_umengSceneName);
            LoadSceneManager.LoadScene(sceneName, loadName, sceneIsAssetBundle, loadingIsAssetBundle);
        }

        /// <summary>
        /// Deactivates these two objects when they exist; objects that are not found are skipped.
        /// </summary>
        public void HideAdvertising()
        {
            GameObject advertising = GameObject.Find("广告Canvas");
            GameObject profiler = GameObject.Find("[ProfilerManager]");
            if (advertising != null)
            {
                advertising.SetActive(false);
            }

            if (profiler != null)
            {
                profiler.SetActive(false);
            }
            
            
        }

        public void SetGravity()
        {
            // Sets a fixed downward gravity of 0.981.
            Physics.gravity = new Vector3(0f, -0.981f, 0f);
        }

        /// <summary>
        /// The first call stores the current gravity. Later calls put that stored value back into
        /// Physics.gravity.
        /// </summary>
        public void ResetGravity()
        {
            if (Gravity == Vector3.zero)
            {
                Gravity = Physics.gravity;
            }
            else
            {
                Physics.gravity = Gravity;
            }
        }

        /// <summary>
        /// 获取并添加UI转场组件
        /// </summary>
        /// <param name="scene"></param>
        /// <returns></returns>
        public SceneLoad AddLoadScomp(SScene scene)
        {
            // Reuses the "Common" area and the transition entity when they exist. Otherwise it
            // creates them and binds the registered Unity object, so repeated calls return the
            // same component.
            var area = scene.GetArea("Common") ?? scene.AddArea("Common");
            var entity = area.GetEntity("UI切换气泡");
            if (entity != null)
            {
                return entity.GetComp<SceneLoad>();
            }
            else
            {
                entity = area.AddEntity("UI切换气泡");
                entity.UnityObject = ILRSObjectRegistry.GetByID("UI切换气泡");
                return entity.AddComp<SceneLoad>();
               
            }

        }
        
        /// <summary>
        /// 获取并创建对话框组件
        /// </summary>
        /// <param name="scene"></param>
        /// <returns></returns>
        public DialogBox AddDialogBoxScomp(SScene scene)
        {
            // Same get-or-create pattern as AddLoadScomp, for the dialog entity.
            var area = scene.GetArea("Common") ?? scene.AddArea("Common");
            var entity = area.GetEntity("UI对话框");
            if (entity != null)
            {
                return entity.GetComp<DialogBox>();
            }
            else
            {
                entity = area.AddEntity("UI对话框");
                entity.UnityObject = ILRSObjectRegistry.GetByID("UI对话框");
                return entity.AddComp<DialogBox>();
            }
        }
        
        /// <summary>
        /// 展示下一个场景
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="nextSceneName"></param>
        /// <param name="duration"></param>
        public void ShowNextScene(SScene scene, string nextSceneName,string linkName, float duration,string curSceneName,string curElementName)
        {
            // Saving before the transition starts keeps the progress made in the current scene
            // even if the next load is interrupted.
            Save();
            var sceneLoad = AddLoadScomp(scene);
            // The current scene and element are set before ShowNextScene so the transition
            // component knows where it is coming from.
            sceneLoad.SetCurSceneElement(curSceneName,curElementName);
            sceneLoad.ShowNextScene(nextSceneName,linkName); 
        }

        protected override void OnDispose()
        {
        }

#region 事件统计
        
        /// <summary>
        /// Every Collect method returns early while this is true, so one flag silences all event
        /// reporting.
        /// </summary>
        private static bool _isCloseEventCollect = false;

        /// <summary>
        /// 埋点统计 事件
        /// </summary>
        /// <param name="id">埋点ID</param>
        /// <param name="desc1">埋点元素</param>
        /// <param name="desc2">埋点动作</param>
        /// <param name="message">埋点备注</param>
        public static void CollectSendAiolo(string id, string desc1, string desc2, string message = null)
        {
            if (_isCloseEventCollect)
            {
                return;
            }
            // The optional message is appended only after the event itself has been sent.
            EventCollect.SendAiolo(id, desc1, desc2);
            if(message != null)
                EventCollect.Append(message);
        }
        
        
        /// <summary>
        /// 埋点统计 事件开始
        /// </summary>
        /// <param name="id">埋点ID</param>
        /// <param name="desc1">埋点元素</param>
        /// <param name="desc2">埋点动作</param>
        /// <param name="message">埋点备注</param>
        public static void CollectSendAioloBegin(string id, string desc1, string desc2 = null,string message = null)
        {
            if (_isCloseEventCollect)
            {
                return;
            }
            // The two-argument begin overload is used when no second description is given.
            if(desc2 == null)
                EventCollect.AiolosEventBegin(id, desc1);
            else
                EventCollect.AiolosEventBegin(id, desc1,desc2);
            
            if(message != null)
                EventCollect.Append(message);
        }
        
        /// <summary>
        /// 埋点统计 事件结束
        /// </summary>
        /// <param name="id">埋点ID</param>
        /// <param name="message">埋点备注</param>
        public static void CollectSendAioloEnd(string id,string message = null)
        {
            if (_isCloseEventCollect)
            {
                return;
            }
            EventCollect.AiolosEventEnd(id);
            if(message != null)
                EventCollect.Append(message);
        }
        
        /// <summary>
        /// 埋点统计 次数
        /// </summary>
        /// <param name="id">埋点ID</param>
        /// <param name="message">埋点备注</param>
        public static void CollectSendUA(string id,string message = null)
        {
            if (_isCloseEventCollect)
            {
                return;
            }
            EventCollect.Sends(id);
            if(message != null)
                EventCollect.Append(message);
        }
        
        /// <summary>
        /// 友盟统计 次数
        /// </summary>
        /// <param name="id">埋点ID</param>
        /// <param name="message">埋点备注</param>
        public static void CollectSendUmeng(string id,string message = null)
        {
            if (_isCloseEventCollect)
            {
                return;
            }
            EventCollect.SendEvent(id);
            if(message != null)
                EventCollect.Append(message);
        }
        
        public static void CollectSendAioloPagePath(string sceneName,string elementName = null)
        {
            if (_isCloseEventCollect)
            {
                return;
            }
            EventCollect.PagePath(sceneName,elementName);
        }

        public static void CollectPageBegin(string umengSceneName)
        {
            if (_isCloseEventCollect)
            {
                return;
            }
            EventCollect.PageBegin(umengSceneName);
        }
        
        public static void CollectPageEnd(string umengSceneName)
        {
            if (_isCloseEventCollect)
            {
                return;
            }
            EventCollect.PageEnd(umengSceneName);
        }
        
        /// <summary>
        /// Maps scene names to page-tracking names. Unlisted scenes get an empty string, which
        /// LoadScene still passes to CollectPageBegin.
        /// </summary>
        private string GetUmengName(string sceneName)
        {
            string umengName = string.Empty;
            switch (sceneName)
            {
                case "开始场景":
                    umengName = "开场卧室";
                    break;
                case "喂食":
                    umengName = "做饭喂食场景";
                    break;
                case "玩玩具":
                    umengName = "玩玩具场景";
                    break;
                case "洗澡":
                    umengName = "洗澡场景";
                    break;
                case "睡觉":
                    umengName = "睡觉场景";
                    break;
                case "主场景":
                    umengName = "欢迎界面";
                    break;
            }

            return umengName;
        }
#endregion

        /// <summary>
        /// async void: the caller cannot await it. complete runs through the player's Complete
        /// event once playback ends.
        /// </summary>
        public static async void PlaySound(string key, Action complete)
        {
            var audioPlayer =
                await MonoSingleton<AudioManager>.Ins.PlaySoundAsync(key, AudioPlayMode.AlwaysPlay);
            
            audioPlayer.Complete.AddListener(() =>
            {
                complete?.Invoke();
                
            });
        }
        
        public static async void PlaySoundTween(string key, Action complete)
        {
            var audioPlayer =
                await MonoSingleton<AudioManager>.Ins.PlaySoundAsync(key, AudioPlayMode.AlwaysPlay);
            float start = 0;
            // Tweens a throwaway float from 0 to the clip length over that many seconds, so
            // complete fires after the clip's duration rather than on the player's Complete event.
            DOTween.To(() => start, (x) => start = x, audioPlayer.Length, audioPlayer.Length).OnComplete(() => complete?.Invoke());
        }

        public static async void PlayLoopSound(string key)
        {
            var audioPlayer =
                await MonoSingleton<AudioManager>.Ins.PlaySoundAsync(key, AudioPlayMode.AlwaysPlay);
            // Looping is switched on only after the await returns, once the player object exists.
            audioPlayer.IsLoop = true;

        }

        /// <summary>
        /// BreakoutPlaying is used for voices, unlike the AlwaysPlay mode of the sound helpers.
        /// </summary>
        public static async void PlayVoice(string key, Action complete)
        {
            var audioPlayer = await MonoSingleton<AudioManager>.Ins
                .PlayVoiceAsync(key, AudioPlayMode.BreakoutPlaying);
            
            audioPlayer.Complete.AddListener(() =>
            {
                complete?.Invoke();

            });
        }

        public static async void PlayBgm(string key, Action complete)
        {
            var audioPlayer =
                await MonoSingleton<AudioManager>.Ins.PlayBgmAsync(key); 
            audioPlayer.Complete.AddListener(() =>
            {
                complete?.Invoke();

            });
        }
        
        /// <summary>
        /// Unlike PlayVoice this can be awaited and returns the player, so the caller can read its
        /// data such as the length.
        /// </summary>
        public static async Task<AudioData> PlayVoiceLength(string key, Action complete = null)
        {
            var audioPlayer = await MonoSingleton<AudioManager>.Ins.PlayVoiceAsync(key, AudioPlayMode.BreakoutPlaying);
            audioPlayer.Complete.AddListener(() =>
            {
                if (complete != null)
                {
                    complete();
                }
            });
            return audioPlayer;
        }


        /// <summary>
        /// 摄像机移动到一个desc
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="desc"></param>
        /// <param name="time"></param>
        /// <param name="action"></param>
        public static void CameraMove(Camera camera, string desc, float time, Action action, Ease ease = Ease.Linear)
        {
            CameraMove(camera.transform, desc, time, action, ease);
        }
        
        /// <summary>
        /// Looks up a stored camera pose by desc and tweens rotation and position at the same time
        /// with the same duration and ease. Only the move tween's completion invokes action.
        /// </summary>
        public static void CameraMove(Transform camera, string desc, float time, Action action, Ease ease = Ease.Linear)
        {
            var info = camera.GetCameraInformation(desc);
            camera.DORotate(info.eulerAngles, time).SetEase(ease);
            camera.DOMove(info.position, time).SetEase(ease).OnComplete(() =>
            {
                action?.Invoke();
            });
        }
    }
    
    
   
}
