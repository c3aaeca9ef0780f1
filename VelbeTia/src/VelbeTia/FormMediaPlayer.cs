using System.Windows.Forms;

namespace VelbeTia
{
    /// <summary>
    /// 离线录音播放（FormMain.FmMediaPlayer 只声明未使用）
    /// </summary>
    public class FormMediaPlayer : Form
    {
    }
}
