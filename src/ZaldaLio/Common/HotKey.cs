using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace ZaldaLio.Common
{
    /// <summary>
    /// 全局快捷键。在程序内实现：按键消息经过程序的消息循环时，
    /// 若与登记的快捷键相符，就向登记的窗口发送WM_HOTKEY（wParam为快捷键编号）。
    /// </summary>
    public class HotKey
    {
        public const int WM_HOTKEY = 0x0312;

        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        private class Registration
        {
            public IntPtr hWnd;
            public int id;
            public KeyModifiers modifiers;
            public Keys key;
        }

        private class Filter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                const int WM_KEYDOWN = 0x0100, WM_SYSKEYDOWN = 0x0104;
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                {
                    return false;
                }
                Keys key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
                KeyModifiers mods = KeyModifiers.None;
                if ((Control.ModifierKeys & Keys.Control) != 0) mods |= KeyModifiers.Ctrl;
                if ((Control.ModifierKeys & Keys.Alt) != 0) mods |= KeyModifiers.Alt;
                if ((Control.ModifierKeys & Keys.Shift) != 0) mods |= KeyModifiers.Shift;
                foreach (Registration r in registrations.ToArray())
                {
                    if (r.key == key && r.modifiers == mods)
                    {
                        Control target = Control.FromHandle(r.hWnd);
                        if (target != null)
                        {
                            Message msg = Message.Create(r.hWnd, WM_HOTKEY, (IntPtr)r.id, IntPtr.Zero);
                            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { msg });
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        private static readonly List<Registration> registrations = new List<Registration>();
        private static Filter filter;

        public static bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk)
        {
            UnregisterHotKey(hWnd, id);
            registrations.Add(new Registration { hWnd = hWnd, id = id, modifiers = fsModifiers, key = vk });
            if (filter == null)
            {
                filter = new Filter();
                Application.AddMessageFilter(filter);
            }
            return true;
        }

        public static bool UnregisterHotKey(IntPtr hWnd, int id)
        {
            return registrations.RemoveAll(r => r.hWnd == hWnd && r.id == id) > 0;
        }
    }
}
