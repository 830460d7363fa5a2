/*
 * Registers system-wide hotkeys for the player's functions and turns WM_HOTKEY messages back into
 * function names. Each function's enum value is its hotkey id, so registration, unregistration and
 * PreFilterMessage agree without a lookup table. The constructor installs the object as an
 * application message filter and keeps the window handle that hotkeys are registered against.
 * InitHotKey reads the key strings from Program.config and can be called again after they change.
 */
using System;
using System.Windows.Forms;

namespace syrira
{
    public delegate void OnHotkeyEventHandler(string HotKeyName);

    /// <summary>
    /// 全局热键：按配置为每个功能注册一个组合键，收到 WM_HOTKEY 时按功能名通知
    /// </summary>
    public class Hotkey : IMessageFilter
    {
        /// <summary>
        /// The order fixes each function's id and its index in DefaultHotkey.
        /// </summary>
        public enum HotKeyFunctions { NextSong, PlayOnOff, VolumeUp, VolumeDown, Start1gDesk, HideOrShow, Mute, Star }

        /// <summary>
        /// 各功能的默认热键，顺序同 HotKeyFunctions；保存形式为 Keys 成员名用 + 连接
        /// </summary>
        public static string[] DefaultHotkey = new string[]
        {
            "Control+Alt+N",
            "Control+Alt+P",
            "Control+Alt+Oemplus",
            "Control+Alt+OemMinus",
            "Control+D1",
            "Control+D0",
            "Control+Alt+M",
            "Control+Alt+V"
        };

        private const int WM_HOTKEY = 0x0312;
        private const uint MOD_ALT = 0x1;
        private const uint MOD_CONTROL = 0x2;
        private const uint MOD_SHIFT = 0x4;
        /// <summary>
        /// The stored string for a function that has no hotkey.
        /// </summary>
        private const string NoKey = "无";

        private IntPtr handle;

        public event OnHotkeyEventHandler OnHotKeyByName;

        public Hotkey(IntPtr handle)
        {
            this.handle = handle;
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Drops what was registered before, then registers every function's configured key;
        /// "无" or an unreadable key leaves that function without one.
        /// </summary>
        public void InitHotKey()
        {
            // Unregistering first means a key removed from the configuration stops working after a
            // reload.
            UnregisterHotkeys();
            foreach (HotKeyFunctions function in Enum.GetValues(typeof(HotKeyFunctions)))
            {
                Keys keys;
                if (!TryParseKeys(Program.config.GetHotKeyString(function), out keys)) continue;

                uint modifiers = 0;
                if ((keys & Keys.Alt) == Keys.Alt) modifiers |= MOD_ALT;
                if ((keys & Keys.Control) == Keys.Control) modifiers |= MOD_CONTROL;
                if ((keys & Keys.Shift) == Keys.Shift) modifiers |= MOD_SHIFT;
                // The modifier bits of Keys are translated into the MOD_ flags and masked off,
                // leaving only the key code as the virtual key.
                Win32.RegisterHotKey(handle, (int)function, modifiers, (uint)(keys & Keys.KeyCode));
            }
        }

        public void UnregisterHotkeys()
        {
            foreach (HotKeyFunctions function in Enum.GetValues(typeof(HotKeyFunctions)))
                Win32.UnregisterHotKey(handle, (int)function);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_HOTKEY) return false;
            int id = m.WParam.ToInt32();
            // Hotkeys whose ids fall outside the enum are passed on untouched.
            if (!Enum.IsDefined(typeof(HotKeyFunctions), id)) return false;
            if (OnHotKeyByName != null) OnHotKeyByName(((HotKeyFunctions)id).ToString());
            // Returning true stops the message from being dispatched any further.
            return true;
        }

        private static bool TryParseKeys(string name, out Keys keys)
        {
            keys = Keys.None;
            if (string.IsNullOrEmpty(name) || name == NoKey) return false;
            // Example: "Control+Alt+N" ORs together Control, Alt and N. Any part that is not a
            // Keys name rejects the whole string.
            foreach (string part in name.Split('+'))
            {
                Keys key;
                if (!Enum.TryParse(part, out key)) return false;
                keys |= key;
            }
            // A string of modifiers only, such as "Control+Alt", has no key code and is rejected.
            return (keys & Keys.KeyCode) != Keys.None;
        }

        /// <summary>
        /// 保存形式：修饰键在前，如 Control+Alt+N
        /// </summary>
        public static string GetHotKeyName(KeyEventArgs e)
        {
            string name = "";
            // Modifiers are written in the order Control, Shift, Alt. Pressing Ctrl+Alt+N yields
            // "Control+Alt+N", which TryParseKeys reads back.
            if (e.Control) name += "Control+";
            if (e.Shift) name += "Shift+";
            if (e.Alt) name += "Alt+";
            return name + e.KeyCode.ToString();
        }

        /// <summary>
        /// 显示形式：Control 显示为 Ctrl，= 与 - 键显示为 = 和 _，"无"保持不变
        /// </summary>
        public static string BetterHotkeyName(string hotkey)
        {
            if (hotkey == NoKey) return NoKey;
            string[] parts = hotkey.Split('+');
            for (int i = 0; i < parts.Length; i++)
            {
                switch (parts[i])
                {
                    // Example: "Control+Alt+Oemplus" becomes "Ctrl+Alt+=".
                    case "Control": parts[i] = "Ctrl"; break;
                    case "Oemplus": parts[i] = "="; break;
                    case "OemMinus": parts[i] = "_"; break;
                }
            }
            return string.Join("+", parts);
        }
    }
}
