namespace syrira
{
    /// <summary>
    /// 启动亦歌的方式，按整数保存，缺省为 Auto
    /// </summary>
    public enum ClientTypes { Auto, DeskOnly, OnlineOnly, Custom, Manual }

    /// <summary>
    /// 发给播放器的命令，按名字发送
    /// </summary>
    public enum Commands { next, playPause, saveCurrent, volumeOnOff, volumeDown, volumeUp }

    /// <summary>
    /// 播放器报告的状态，按名字接收
    /// </summary>
    public enum PlayerStatus { stopped, loading, started, paused }
}
