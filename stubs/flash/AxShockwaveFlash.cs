// Stand-in for the Shockwave Flash ActiveX control (AxShockwaveFlashObjects) and for the web player
// movies it loads, which cannot be had here. It is not the real control: one simulated player runs
// per process while a control holds the player movie (loader.swf); controls holding the commander
// movie (commander.swf) hear from it and command it, in the ExternalInterface XML form
// <invoke name="NAME" returntype="xml"><arguments><string>VALUE</string></arguments></invoke>.
// The songs come from the playlist file named by FLASH_PLAYLIST, else playlist.txt beside this
// assembly, one "Artist - Title" a line. With FLASH_OFFLINE=1 no movie ever loads.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security;
using System.Windows.Forms;
using System.Xml;

namespace AxShockwaveFlashObjects
{
    public delegate void _IShockwaveFlashEvents_FlashCallEventHandler(object sender, _IShockwaveFlashEvents_FlashCallEvent e);

    public class _IShockwaveFlashEvents_FlashCallEvent
    {
        public string request;

        public _IShockwaveFlashEvents_FlashCallEvent(string request)
        {
            this.request = request;
        }
    }

    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private string movie = string.Empty;

        public AxHost.State OcxState { get; set; }

        public string Movie
        {
            get { return movie; }
            set
            {
                movie = value ?? string.Empty;
                // Nothing is fetched from the assigned URL; the stub only looks for
                // "commander.swf" or "loader.swf" inside the string.
                SimulatedPlayer.Load(this);
            }
        }

        public event _IShockwaveFlashEvents_FlashCallEventHandler FlashCall;

        /// <summary>
        /// Throws, as the real control does, while no movie with callbacks is loaded.
        /// </summary>
        public string CallFunction(string request)
        {
            // The real control reports a failed call as a COMException; here Call throws
            // InvalidOperationException instead.
            return SimulatedPlayer.Call(this, request);
        }

        public void BeginInit() { }

        public void EndInit() { }

        internal void RaiseFlashCall(string request)
        {
            if (FlashCall != null) FlashCall(this, new _IShockwaveFlashEvents_FlashCallEvent(request));
        }

        /// <summary>
        /// The real control renders the loaded movie; this one only draws a text summary of the
        /// simulated player, which is empty for every control but the player.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Black);
            TextRenderer.DrawText(e.Graphics, SimulatedPlayer.Describe(this), Font, ClientRectangle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void Dispose(bool disposing)
        {
            SimulatedPlayer.Unload(this);
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The one simulated player of the process and the commanders that listen to it.
    /// </summary>
    static class SimulatedPlayer
    {
        private static AxShockwaveFlash player;
        private static readonly List<AxShockwaveFlash> commanders = new List<AxShockwaveFlash>();
        private static readonly Queue<KeyValuePair<AxShockwaveFlash, string>> outbox = new Queue<KeyValuePair<AxShockwaveFlash, string>>();
        private static Timer timer;
        private static int ticks;

        private static string[] songs = new string[0];
        private static int index;
        private static string state = "stopped";
        private static double volume = 0.8;
        private static double volumeBeforeMute = 0.8;
        private static int currentTime;
        private static bool starred;

        private static string Song
        {
            get { return songs.Length == 0 ? string.Empty : songs[index]; }
        }

        public static void Load(AxShockwaveFlash control)
        {
            commanders.Remove(control);
            if (Environment.GetEnvironmentVariable("FLASH_OFFLINE") == "1") return;
            EnsureTimer();
            if (control.Movie.Contains("commander.swf"))
            {
                commanders.Add(control);
                Send(control, "emable", "true");
                if (player != null) SendStatus(control);
            }
            else if (control.Movie.Contains("loader.swf"))
            {
                player = control;
                songs = ReadPlaylist();
                index = 0;
                NewSong();
                Send(player, "windowCaption", Song + " - valtenix");
                foreach (AxShockwaveFlash commander in commanders) SendStatus(commander);
            }
        }

        public static void Unload(AxShockwaveFlash control)
        {
            commanders.Remove(control);
            if (control != player) return;
            player = null;
            state = "stopped";
            foreach (AxShockwaveFlash commander in commanders) Send(commander, "connect", "false");
        }

        public static string Call(AxShockwaveFlash control, string request)
        {
            if (!commanders.Contains(control)) throw new InvalidOperationException("Error calling method on NPObject.");
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(request);
            string name = doc.DocumentElement.GetAttribute("name");
            XmlNode arg = doc.DocumentElement.SelectSingleNode("arguments/*");
            string value = arg == null ? string.Empty : arg.InnerText;
            if (player == null) return "<null/>";

            if (name == "getStatus")
            {
                Send(control, value, Status(value));
            }
            else if (name == "command")
            {
                switch (value)
                {
                    case "next":
                        if (songs.Length > 0) index = (index + 1) % songs.Length;
                        NewSong();
                        Send(player, "windowCaption", Song + " - valtenix");
                        Broadcast("songInfo", "displayText", "staredSong", "state", "currentTime");
                        break;
                    case "playPause":
                        state = state == "started" ? "paused" : "started";
                        Broadcast("state");
                        break;
                    case "saveCurrent":
                        starred = true;
                        Broadcast("staredSong");
                        break;
                    case "volumeOnOff":
                        if (volume > 0)
                        {
                            volumeBeforeMute = volume;
                            volume = 0;
                        }
                        else
                            volume = volumeBeforeMute;
                        Broadcast("volume");
                        break;
                    case "volumeDown":
                        volume = Math.Max(0, Math.Round(volume - 0.1, 1));
                        Broadcast("volume");
                        break;
                    case "volumeUp":
                        volume = Math.Min(1, Math.Round(volume + 0.1, 1));
                        Broadcast("volume");
                        break;
                }
            }
            // Every call returns "<null/>", whatever its name; the real control returns whatever
            // the movie's callback returns.
            return "<null/>";
        }

        public static string Describe(AxShockwaveFlash control)
        {
            if (control != player) return string.Empty;
            return Song + "\n" + state + "  " + (currentTime / 60) + ":" + (currentTime % 60).ToString("00")
                + "\n" + (starred ? "★ " : "") + "volume " + volume.ToString("0.0", CultureInfo.InvariantCulture);
        }

        private static void NewSong()
        {
            currentTime = 0;
            starred = false;
            state = songs.Length == 0 ? "stopped" : "started";
        }

        private static string[] ReadPlaylist()
        {
            string path = Environment.GetEnvironmentVariable("FLASH_PLAYLIST");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(SimulatedPlayer).Assembly.Location), "playlist.txt");
            List<string> lines = new List<string>();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                    if (line.Trim() != "") lines.Add(line.Trim());
            return lines.ToArray();
        }

        private static string Status(string name)
        {
            switch (name)
            {
                case "connect": return "true";
                case "userLogin": return "true";
                case "colorStyle": return "0";
                case "volume": return volume.ToString(CultureInfo.InvariantCulture);
                case "state": return state;
                case "songInfo": return Song;
                case "displayText": return Song;
                case "staredSong": return starred ? "true" : "false";
                case "currentTime": return currentTime.ToString(CultureInfo.InvariantCulture);
                default: return string.Empty;
            }
        }

        private static void SendStatus(AxShockwaveFlash commander)
        {
            foreach (string name in new string[] { "connect", "userLogin", "colorStyle", "volume", "songInfo", "displayText", "staredSong", "state", "currentTime" })
                Send(commander, name, Status(name));
        }

        private static void Broadcast(params string[] names)
        {
            foreach (AxShockwaveFlash commander in commanders)
                foreach (string name in names)
                    Send(commander, name, Status(name));
            if (player != null) player.Invalidate();
        }

        private static void Send(AxShockwaveFlash control, string name, string value)
        {
            outbox.Enqueue(new KeyValuePair<AxShockwaveFlash, string>(control,
                "<invoke name=\"" + name + "\" returntype=\"xml\"><arguments><string>" + SecurityElement.Escape(value) + "</string></arguments></invoke>"));
        }

        private static void EnsureTimer()
        {
            if (timer != null) return;
            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// Delivers what was queued since the last tick; once a second a started song advances.
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            if (++ticks % 10 == 0 && player != null && state == "started")
            {
                currentTime++;
                Broadcast("currentTime");
            }
            int count = outbox.Count;
            for (int i = 0; i < count; i++)
            {
                KeyValuePair<AxShockwaveFlash, string> call = outbox.Dequeue();
                if (!call.Key.IsDisposed) call.Key.RaiseFlashCall(call.Value);
            }
        }
    }
}
