/*
 * Wraps a Flash control that holds the commander movie and mirrors the player's state from it.
 * Each incoming FlashCall is parsed into a name and one string argument. The argument is checked
 * against that name's rules, stored in a private field exposed as a read-only property, and
 * followed by the matching event. Commands and status requests go the other way as
 * ExternalInterface invoke XML through CallFunction. Their answers are not returned from that
 * call; they come back later as further FlashCalls, handled like any unsolicited update.
 */
using AxShockwaveFlashObjects;
using System;
using System.Drawing;
using System.Globalization;
using System.Security;
using System.Xml;

namespace syrira
{
    /// <summary>
    /// 通过隐藏的 commander 影片与亦歌播放器通信：播放器的 FlashCall 变成属性和事件，
    /// 命令和状态查询经 CallFunction 发出。
    /// </summary>
    public class YgCommander
    {
        /// <summary>
        /// Assigned to the control's Movie in the constructor; loading it is what starts the flow
        /// of FlashCalls into this object.
        /// </summary>
        private const string CommanderMovie = "http://client.player.example/client/commander.swf";

        /// <summary>
        /// 每种配色一套，下标即播放器的 colorStyle
        /// </summary>
        public static Color[] BackColorList = new Color[]
        {
            Color.PaleGreen,
            Color.FromArgb(70, 130, 180),
            Color.FromArgb(255, 160, 122),
            Color.FromArgb(186, 85, 211),
            Color.FromArgb(64, 64, 64),
            Color.FromArgb(240, 240, 240)
        };

        /// <summary>
        /// Parallel to BackColorList and indexed by the same colorStyle; the handler bounds
        /// colorStyle only by BackColorList.Length, so both arrays must keep the same length.
        /// </summary>
        public static Color[] ForeColorList = new Color[]
        {
            Color.White,
            Color.White,
            Color.White,
            Color.White,
            Color.FromArgb(224, 224, 224),
            Color.FromArgb(37, 41, 53)
        };

        private AxShockwaveFlash commander;
        /// <summary>
        /// One document reused for every FlashCall, since LoadXml replaces its whole content; with
        /// XmlResolver null, no external resource is fetched while a request is parsed.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };

        /// <summary>
        /// Stays false until the movie sends an "emable" FlashCall that parses as a boolean.
        /// </summary>
        private bool emable = false;
        private bool isConnect = false;
        /// <summary>
        /// Cleared on every songInfo message and set only by a later staredSong message, so it
        /// always refers to the current song.
        /// </summary>
        private bool isStaredSong = false;
        private bool isUserLogined = false;
        /// <summary>
        /// Starts at 1 until the player reports a volume; accepted updates stay within 0..1.
        /// </summary>
        private double volume = 1;
        private double currentTime = 0;
        private PlayerStatus state = PlayerStatus.stopped;
        private string songInfo = string.Empty;
        private string displayText = string.Empty;
        /// <summary>
        /// Kept by the handler within 0..BackColorList.Length-1, so it can index either colour list
        /// directly.
        /// </summary>
        private int colorStyle = 0;

        /// <summary>
        /// Each event is raised only after its field has been updated, so handlers read the new
        /// value through the property; staredSong has no event.
        /// </summary>
        public event EventHandler OnEmable;
        public event EventHandler OnConnect;
        public event EventHandler OnDisplayTextChange;
        public event EventHandler OnCurrentTimeChange;
        public event EventHandler OnUserLoginOnOut;
        public event EventHandler OnVolumeChange;
        public event EventHandler OnStateChange;
        public event EventHandler OnPlayNewSong;
        public event EventHandler OnColorStyleChange;

        /// <summary>
        /// Mini creates this before its config, so nothing here may read Program.config.
        /// </summary>
        public YgCommander(AxShockwaveFlash commander)
        {
            this.commander = commander;
            // Subscribing before Movie is assigned means any FlashCall raised once loading starts
            // already has a handler.
            this.commander.FlashCall += new _IShockwaveFlashEvents_FlashCallEventHandler(commander_FlashCall);
            this.commander.Movie = CommanderMovie;
        }

        #region 属性
        /// <summary>
        /// Every property reflects the last accepted FlashCall; nothing on this side writes these
        /// fields.
        /// </summary>
        public bool Emable { get { return emable; } }
        public bool IsConnect { get { return isConnect; } }
        public bool IsStaredSong { get { return isStaredSong; } }
        public bool IsUserLogined { get { return isUserLogined; } }
        /// <summary>
        /// 音量 0..1
        /// </summary>
        public double Volume { get { return volume; } }
        /// <summary>
        /// 当前播放时间，秒
        /// </summary>
        public double CurrentTime { get { return currentTime; } }
        public PlayerStatus State { get { return state; } }
        public string SongInfo { get { return songInfo; } }
        public string DisplayText { get { return displayText; } }
        public int ColorStyle { get { return colorStyle; } }
        #endregion

        public void Command(Commands command)
        {
            // Sends the enum member's name, not its numeric value, so the player must know each
            // Commands member by the exact same spelling.
            Call("command", command.ToString());
        }

        /// <summary>
        /// 请求播放器以相应的 FlashCall 报告这项状态
        /// </summary>
        public void GetStatus(string name)
        {
            // CallFunction's return value is discarded here; the reply is only seen when it
            // arrives as a FlashCall named after the status.
            Call("getStatus", name);
        }

        /// <summary>
        /// A movie that is not loaded has no callbacks and CallFunction throws; the request is
        /// then dropped.
        /// </summary>
        private void Call(string name, string value)
        {
            // Only the value is escaped: "a&b" goes out as "a&amp;b". The name is inserted as is,
            // which holds only because callers pass the fixed words "command" and "getStatus".
            string request = "<invoke name=\"" + name + "\" returntype=\"xml\"><arguments><string>"
                + SecurityElement.Escape(value) + "</string></arguments></invoke>";
            try
            {
                commander.CallFunction(request);
            }
            catch (Exception ex)
            {
                // The request is not retried; a later Command or GetStatus must be sent again once
                // the movie has loaded.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// A value that does not parse, or an unknown name, leaves everything as it was.
        /// </summary>
        private void commander_FlashCall(object sender, _IShockwaveFlashEvents_FlashCallEvent e)
        {
            string name, value;
            try
            {
                xmlDoc.LoadXml(e.request);
                name = xmlDoc.DocumentElement.GetAttribute("name");
                // Only the first child element under arguments is read; a call with no arguments
                // yields an empty string rather than null.
                XmlNode arg = xmlDoc.DocumentElement.SelectSingleNode("arguments/*");
                value = arg == null ? string.Empty : arg.InnerText;
            }
            catch (XmlException)
            {
                // Malformed XML is ignored silently; only XmlException is caught, so a well-formed
                // request with an unexpected shape still reaches the switch.
                return;
            }

            bool flag;
            double number;
            int index;
            PlayerStatus status;
            switch (name)
            {
                case "emable":
                    // bool.TryParse accepts "true" or "false" in any letter case; "1" or "yes" is
                    // dropped and the field keeps its old value.
                    if (!bool.TryParse(value, out flag)) return;
                    emable = flag;
                    Raise(OnEmable);
                    break;
                case "connect":
                    if (!bool.TryParse(value, out flag)) return;
                    isConnect = flag;
                    Raise(OnConnect);
                    break;
                case "state":
                    // Enum.TryParse alone would also accept a number such as "7" or a comma list;
                    // IsDefined with the string requires an exact, case-sensitive member name, so
                    // those inputs are dropped.
                    if (!Enum.TryParse(value, false, out status) || !Enum.IsDefined(typeof(PlayerStatus), value)) return;
                    state = status;
                    Raise(OnStateChange);
                    break;
                case "volume":
                    // Parsing uses the invariant culture, so "0.5" means one half on any system
                    // locale; "1.2" or "-0.1" is dropped.
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || number < 0 || number > 1) return;
                    volume = number;
                    Raise(OnVolumeChange);
                    break;
                case "currentTime":
                    // Only negative values are rejected; there is no upper bound on the playing
                    // time in seconds.
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || number < 0) return;
                    currentTime = number;
                    Raise(OnCurrentTimeChange);
                    break;
                case "songInfo":
                    // Any text is accepted, including an empty one. The star flag is cleared
                    // before the event is raised, so OnPlayNewSong handlers see IsStaredSong as
                    // false.
                    songInfo = value;
                    isStaredSong = false;
                    Raise(OnPlayNewSong);
                    break;
                case "displayText":
                    displayText = value;
                    Raise(OnDisplayTextChange);
                    break;
                case "staredSong":
                    if (!bool.TryParse(value, out flag)) return;
                    isStaredSong = flag;
                    // No event is raised here; the new flag is only visible when IsStaredSong is
                    // next read.
                    break;
                case "userLogin":
                    if (!bool.TryParse(value, out flag)) return;
                    isUserLogined = flag;
                    Raise(OnUserLoginOnOut);
                    break;
                case "colorStyle":
                    // With six colours, "5" is accepted, while "6" or "-1" leaves the style
                    // unchanged; an unknown name falls through the switch with no change.
                    if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out index)
                        || index < 0 || index >= BackColorList.Length) return;
                    colorStyle = index;
                    Raise(OnColorStyleChange);
                    break;
            }
        }

        private void Raise(EventHandler handler)
        {
            // The delegate was copied into the parameter, so the null check and the call use the
            // same list of handlers.
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
