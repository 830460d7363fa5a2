/*
 * Keeps the mini player's settings in an XmlConfig store, addressed by section and key names. Some
 * properties read or write the store on every access and return a fixed default when a key is
 * missing. Theme, hotkey, tip and greeting values are loaded once into fields by InitConfig during
 * construction and written back on each set. Several setters also push the change into the running
 * UI, through Program.render, Program.ygDesk, Program.commander or the Mini form passed to the
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calbefen.Game.IO;
using ValriMex.NET.MagicBox;
using System.IO;

namespace syrira
{
    class Config
    {

        #region 所有选项

        public string NoRemind
        {
            get
            {
                // The return value of ReadConfig is ignored here, so the result is whatever the
                // call leaves in this variable, which starts as an empty string.
                string NoRemind = "";
                configFile.ReadConfig("Version", "NotToRemind", ref NoRemind);
                return NoRemind;
            }
            set
            {
                configFile.WriteConfig("Version", "NotToRemind", value);
            }
        }

        /// <summary>
        /// 升级信息的地址
        /// </summary>
        public string UpdateUrl
        {
            get
            {
                string url = "";
                // ReadConfig reports whether the key was found; the fixed address is used only
                // when no value is stored.
                if (configFile.ReadConfig("Version", "UpdateUrl", ref url))
                    return url;
                else
                    return "http://update.player.example/mini/version.xml";
            }
        }

        public bool HideYgDeskOnStart
        {
            get
            {
                bool hideOnStart = false;
                configFile.ReadConfig("Comman", "HideYgDeskOnStart", ref hideOnStart);
                return hideOnStart;
            }
            set
            {
                configFile.WriteConfig("Comman", "HideYgDeskOnStart", value.ToString());
            }
        }

        /// <summary>
        /// 迷你版透明度
        /// </summary>
        public int Desk1gTransparent
        {
            get
            {
                // A percentage: 80 becomes an Opacity of 0.8 in the setter below.
                int transparent = 100;
                configFile.ReadConfig("Program", "Desk1gTransparent", ref transparent);

                return transparent;
            }
            set
            {
                configFile.WriteConfig("Program", "Desk1gTransparent", value.ToString());

                // The form is updated only if it exists; otherwise the stored value is all that
                // changes.
                if (Program.ygDesk != null)
                    Program.ygDesk.Opacity = value / 100f;
            }
        }

        public bool HideTaskBarIcon
        {
            get
            {
                bool hide = true;
                configFile.ReadConfig("Comman", "HideTaskBarIcon", ref hide);
                return hide;
            }
            set
            {
                configFile.WriteConfig("Comman", "HideTaskBarIcon", value.ToString());
            }
        }
        /// <summary>
        /// 显示所有提示
        /// </summary>
        public bool IsTipAble
        {
            get { return isTipAble; }

            set
            {
                isTipAble = value;
                configFile.WriteConfig("Comman", "IsTipAble", value.ToString());
            }
        }

        /// <summary>
        /// 桌面关闭类型
        /// </summary>
        public int YegDeskCloseType
        {
            get
            {
                // The value is the integer form of a WhenClose1gDesk.Results member, and None is
                // returned when nothing is stored.
                int temp = (int)WhenClose1gDesk.Results.None;
                if (configFile.ReadConfig("Common", "YgDeskCloseType", ref temp))
                    return temp;
                else
                    return (int)WhenClose1gDesk.Results.None;
            }
            set
            {
                configFile.WriteConfig("Common", "YgDeskCloseType", value.ToString());
            }
        }

        /// <summary>
        /// 最后一次打开一格桌面的大小
        /// </summary>
        public Size Last1gDeskSize
        {
            get
            {
                Size lastSize = Size.Empty;
                if (configFile.ReadConfig("Program", "LastYgDeskSize", ref lastSize))
                    return lastSize;
                else
                    return new Size(300, 425);
            }
            set
            {
                configFile.WriteConfig("Program", "LastYgDeskSize", value);
            }
        }

        /// <summary>
        /// 最后一次打开一格桌面的位置
        /// </summary>
        public Point Last1gDeskLocation
        {
            get
            {
                Point lastLocation = Point.Empty;
                if (configFile.ReadConfig("Program", "LastYgDeskLocation", ref lastLocation))
                    return lastLocation;
                else
                    return new Point(Math.Max(100, Screen.PrimaryScreen.Bounds.Width / 2 - 400),
                        (Screen.PrimaryScreen.Bounds.Height - 425) / 2);
            }
            set
            {
                configFile.WriteConfig("Program", "LastYgDeskLocation", value);
            }
        }

        /// <summary>
        /// 客户端路径
        /// </summary>
        public string YgClient
        {
            get
            {
                String client = "";
                // A stored path wins; otherwise a browser executable is searched for under two
                // per-user profile folder layouts, and a web address is the last resort.
                if (configFile.ReadConfig("Common", "Client", ref client))
                    return client;
                else if (File.Exists("C:\\Users\\" + Environment.UserName + "\\AppData\\Local\\Google\\Chrome\\Application\\chrome.exe"))
                    return "C:\\Users\\" + Environment.UserName + "\\AppData\\Local\\Google\\Chrome\\Application\\chrome.exe";
                else if (File.Exists("c:\\Documents and Settings\\" + Environment.UserName + "\\Local Settings\\Application Data\\Google\\Chrome\\Application\\chrome.exe"))
                    return "c:\\Documents and Settings\\" + Environment.UserName + "\\Local Settings\\Application Data\\Google\\Chrome\\Application\\chrome.exe";
                else
                    return "http://www.1g1g.com/?version=mini";
            }
            set
            {
                configFile.WriteConfig("Common", "Client", value);
            }
        }

        /// <summary>
        /// 客户端启动参数
        /// </summary>
        public string YgClientArg
        {
            get
            {
                String clientArg = "";
                // The same two executable paths as YgClient decide the default, so an app-mode
                // argument is returned only when such an executable exists.
                if (configFile.ReadConfig("Common", "ClientArg", ref clientArg))
                    return clientArg;
                else if (File.Exists("C:\\Users\\" + Environment.UserName + "\\AppData\\Local\\Google\\Chrome\\Application\\chrome.exe")
                        || File.Exists("c:\\Documents and Settings\\" + Environment.UserName + "\\Local Settings\\Application Data\\Google\\Chrome\\Application\\chrome.exe"))
                    return "--app=\"http://1g1g.com/\"";
                else
                    return "";
            }
            set
            {
                configFile.WriteConfig("Common", "ClientArg", value);
            }
        }

        public string Welcome
        {
            get
            {
                // Picks one of the five greetings with falling weights: Next(20) gives 0 to 19,
                // and the running totals 6, 11, 15, 18, 20 map 0–6 to index 0, 7–11 to 1, 12–15 to
                // 2, 16–18 to 3 and 19 to 4.
                Random rnd = new Random();
                int rate = rnd.Next(20);
                int range = 0;
                for (int i = 0; i < 5; i++)
                {
                    range += 6 - i;
                    if (range >= rate)
                        return welcomes[i];
                }
                // Since the last running total, 20, exceeds any value Next(20) returns, the loop
                // returns before this line for a five-element array.
                return welcomes[0];
            }
        }

        public string[] Welcomres
        {
            get { return welcomes; }
            set
            {
                // Each element is stored under its index as the key, the same "0" to "4" keys that
                // InitConfig reads back.
                welcomes = value;
                for (int i = 0; i < welcomes.Length; i++)
                {
                    configFile.WriteConfig("Welcomes", i.ToString(), value[i].ToString());
                }
            }
        }

        public bool IsDrawBorder
        {
            get { return isDrawBorder; }
            set
            {
                isDrawBorder = value;
                configFile.WriteConfig("Theme", "IsDrawBorder", value.ToString());

                // Only the background is redrawn for a border change, while Transparent and the
                // colors call RenderAll.
                Program.render.RenderBackground();
            }
        }

        public Color ShadowColor
        {
            get { return shadowColor; }
        }

        private void SetShadowColor()
        {
            // The sign of the drift applied to the back color follows the foreground's Gray value;
            // the test is strict, so exactly 125 takes the +180 branch.
            if (MagicColor.Gray(foreColor) > 125)
                shadowColor = MagicColor.ColorDrift(backColor, -180, 255);
            else
                shadowColor = MagicColor.ColorDrift(backColor, 180, 255);
        }

        public bool IsDisplayTime
        {
            get { return isDisplayTime; }
            set
            {
                isDisplayTime = value;
                configFile.WriteConfig("Theme", "IsDisplayTime", value.ToString());
            }
        }

        public bool IsGlobalHotKey
        {
            get { return isGlobalHotKey; }
            set
            {
                isGlobalHotKey = value;
                configFile.WriteConfig("HotKey", "GlobalHotkeyAble", value.ToString());
            }
        }

        public int Transparent
        {
            get { return transparent; }
            set
            {
                transparent = value;
                configFile.WriteConfig("Theme", "Transparent", value.ToString());
                Program.render.RenderAll();
            }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                configFile.WriteConfig("Theme", "ForeColor", value);
                // The shadow is derived from both colors, so it is recomputed before the redraw
                // uses it.
                SetShadowColor();
                Program.render.RenderAll();
            }
        }
        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                configFile.WriteConfig("Theme", "BackColor", value);
                SetShadowColor();
                Program.render.RenderAll();
            }
        }

        public bool IsDependOnPlayer
        {
            get { return isDependOnPlayer; }
            set
            {
                isDependOnPlayer = value;
                configFile.WriteConfig("Theme", "IsDependOnPlayer", value.ToString());

                // Asks the commander for the "colorStyle" status after this flag changes.
                Program.commander.GetStatus("colorStyle");
            }
        }

        public ClientTypes ClientType
        {
            get
            {
                int temp = 0;
                if (configFile.ReadConfig("Common", "ClientType", ref temp))
                    return (ClientTypes)temp;
                else
                    return ClientTypes.Auto;
            }
            set
            {
                // Stored as the enum's integer value, which the getter casts back; Auto is the
                // default when nothing is stored.
                configFile.WriteConfig("Common", "ClientType", (int)value);
            }
        }

        public bool OnTopMost
        {
            get
            {
                bool onTopMost = true;
                if (configFile.ReadConfig("Common", "OnTopMost", ref onTopMost))
                    return onTopMost;
                else
                    return true;
            }
            set
            {
                configFile.WriteConfig("Common", "OnTopMost", value.ToString());
                // The form's TopMost flag is set before SetTopMost is called.
                mini.TopMost = value;
                mini.SetTopMost();
            }
        }

        public Point LastLocation
        {
            get
            {
                Point lastLocation = Point.Empty;
                if (configFile.ReadConfig("Program", "LastLocation", ref lastLocation))
                    return lastLocation;
                else
                    return new Point(Screen.PrimaryScreen.Bounds.Width / 2 - 180,
                                    Screen.PrimaryScreen.Bounds.Height / 4);
            }
            set
            {
                configFile.WriteConfig("Program", "LastLocation", value);
            }
        }

        public Size LastSize
        {
            get
            {
                Size lastSize = Size.Empty;
                if (configFile.ReadConfig("Program", "LastSize", ref lastSize))
                    return lastSize;
                else
                    return new Size(360, 46);
            }
            set
            {
                configFile.WriteConfig("Program", "LastSize", value);
            }
        }
        #endregion

        #region 私有方法

        private void InitConfig()
        {
            // These temporaries are reused across reads, but each field is assigned only when its
            // own read succeeds, so a missing key leaves the field's initializer value.
            bool temp = false;
            Color tmpColor = Color.White;
            int tmpInt = 100;
            string tmpStr = "";

            if (configFile.ReadConfig("Theme", "IsDependOnPlayer", ref temp))
                isDependOnPlayer = temp;

            if (configFile.ReadConfig("Theme", "BackColor", ref tmpColor))
                backColor = tmpColor;

            if (configFile.ReadConfig("Theme", "ForeColor", ref tmpColor))
                foreColor = tmpColor;

            // Runs after both colors are read, so the shadow matches the loaded theme instead of
            // the initial values.
            SetShadowColor();

            if (configFile.ReadConfig("Theme", "Transparent", ref tmpInt))
                transparent = tmpInt;

            if (configFile.ReadConfig("HotKey", "GlobalHotkeyAble", ref temp))
                isGlobalHotKey = temp;

            if (configFile.ReadConfig("Theme", "IsDisplayTime", ref temp))
                isDisplayTime = temp;

            if (configFile.ReadConfig("Theme", "IsDrawBorder", ref temp))
                isDrawBorder = temp;            

            // Keys "0" to "4" match those the Welcomres setter writes; a missing key keeps the
            // default greeting set in the constructor.
            for (tmpInt = 0; tmpInt < welcomes.Length; tmpInt++)
            {
               if (configFile.ReadConfig("Welcomes", tmpInt.ToString(), ref tmpStr))
                    welcomes[tmpInt] = tmpStr;
            }

            if (configFile.ReadConfig("Comman", "IsTipAble", ref temp))
                isTipAble = temp;
        }
        #endregion

        #region 变量
        bool isDependOnPlayer = false;
        Color backColor = Color.PaleGreen;
        Color foreColor = Color.White;
        Color shadowColor = Color.Black;
        int transparent = 100;
        bool isGlobalHotKey = true;
        bool isDisplayTime = true;
        bool isDrawBorder = true;
        /// <summary>
        /// Five entries, the count the weighted choice in Welcome walks through.
        /// </summary>
        string[] welcomes = new string[5];
        bool isTipAble = true;
        #endregion


        /// <summary>
        /// Every property's reads and writes go through this one store.
        /// </summary>
        Calbefen.Game.IO.XmlConfig configFile;
        Mini mini;

        public Config(Mini mini)
        {
            this.mini = mini;

            configFile = new Calbefen.Game.IO.XmlConfig();

            // Fills every greeting before InitConfig, so any key missing from the store still has
            // text.
            for (int i = 0; i < welcomes.Length; i++)
                welcomes[i] = "嗨，马上就来！";

            InitConfig();
        }

        public string GetHotKeyString(Hotkey.HotKeyFunctions function)
        {
            string keys = string.Empty;
            if (configFile.ReadConfig("HotKey", function.ToString(), ref keys))
                return keys;
            else
                return Hotkey.DefaultHotkey[(int)function];
        }
        public void SaveHotkey(Hotkey.HotKeyFunctions function, string hotkey)
        {
            // Uses the enum member's name as the key, the same key GetHotKeyString reads.
            configFile.WriteConfig("HotKey", function.ToString(), hotkey);
        }
    }
}
