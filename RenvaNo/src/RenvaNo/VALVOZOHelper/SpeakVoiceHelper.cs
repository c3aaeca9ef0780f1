/*
 * Plays a prompt sound from Voice\<key>.wav in the program folder when voice prompts are switched
 * on. A missing file is skipped silently, and other errors are only logged.
 */
using System;
using System.IO;
using System.Media;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 语音提示：播放程序目录下 Voice\提示键.wav
    /// </summary>
    public static class SpeakVoiceHelper
    {
        /// <summary>
        /// 开启语音提示且有对应语音文件时播放，出错不影响业务
        /// </summary>
        public static void SpeakVoice(string key)
        {
            if (!VelbeTia.VALVOZOConst.IsSpeakVoice) return;
            try
            {
                string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Voice"), key + ".wav");
                // Play returns at once and plays on another thread, so the caller is not held up.
                if (File.Exists(file)) new SoundPlayer(file).Play();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("语音提示失败：" + ex.Message);
            }
        }
    }
}
