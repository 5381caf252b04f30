using ILRuntime.Redstone;

namespace Main.JOJO.Scenes
{
    /// <summary>
    /// 对话框组件
    /// </summary>
    public class DialogBox : SComponent
    {
    }
}
