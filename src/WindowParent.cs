using WeifenLuo.WinFormsUI.Docking;

namespace JALRINOR
{
    /// <summary>
    /// 工站窗体的基类
    /// </summary>
    public class WindowParent : DockContent
    {
    }
}
