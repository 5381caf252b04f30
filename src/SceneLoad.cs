/*
 * Keeps the scene and element a transition starts from, then ShowNextScene reports that page path,
 * sets Global's link name and loads the next scene; without an earlier SetCurSceneElement the path
 * is sent with null names.
 */
using ILRuntime.Redstone;

namespace Main.JOJO.Scenes
{
    /// <summary>
    /// UI转场组件
    /// </summary>
    public class SceneLoad : SComponent
    {
        private string _curSceneName;
        private string _curElementName;

        public void SetCurSceneElement(string curSceneName, string curElementName)
        {
            _curSceneName = curSceneName;
            _curElementName = curElementName;
        }

        public void ShowNextScene(string nextSceneName, string linkName)
        {
            Global.CollectSendAioloPagePath(_curSceneName, _curElementName);
            Global.Ins.LinkName = linkName;
            Global.Ins.LoadScene(nextSceneName);
        }
    }
}
