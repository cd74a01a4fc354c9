using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GalriVia
{
    /// <summary>
    /// The input being assigned to a controller in the options dialog
    /// </summary>
    public enum _f2e62_
    {
        None
    }

    /// <summary>
    /// Game controllers for the simulation, read from the joystick devices (/dev/input/jsN; each
    /// event: time, value, type 1 button / 2 axis, number). Inputs are named by controller digit
    /// (0 if left out) and "X", "Y", "Z", "R", "U", "V" for the axes or "B1".."B32" for the buttons;
    /// axes read -1..1, buttons 0 or 1.
    /// </summary>
    public static class _c1a1_
    {
        public static _f2e62_ _f2e63_;

        private class Pad
        {
            public FileStream stream;
            public readonly double[] axes = new double[16];
            public readonly bool[] buttons = new bool[32];
            public int feedback_low, feedback_high;
        }

        private static readonly Dictionary<int, Pad> pads = new Dictionary<int, Pad>();
        private const string axis_names = "XYZRUV";

        /// <summary>
        /// Opens the controllers present; each is read by its own background thread.
        /// </summary>
        public static void InitDevice()
        {
            lock (pads)
                for (int n = 0; n < 4; n++)
                {
                    string dev = "/dev/input/js" + n;
                    if (pads.ContainsKey(n) || !File.Exists(dev)) continue;
                    try
                    {
                        Pad pad = new Pad { stream = new FileStream(dev, FileMode.Open, FileAccess.Read) };
                        pads.Add(n, pad);
                        new Thread(() => Read(pad)) { IsBackground = true }.Start();
                    }
                    catch (IOException) { }
                    catch (UnauthorizedAccessException) { }
                }
        }

        private static void Read(Pad pad)
        {
            byte[] e = new byte[8];
            try
            {
                while (pad.stream.Read(e, 0, 8) == 8)
                {
                    short value = BitConverter.ToInt16(e, 4);
                    int type = e[6] & 0x7f, number = e[7];
                    if (type == 1 && number < pad.buttons.Length) pad.buttons[number] = value != 0;
                    if (type == 2 && number < pad.axes.Length) pad.axes[number] = value / 32767.0;
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private static bool Find(string name, out Pad pad, out int axis, out int button)
        {
            pad = null;
            axis = button = -1;
            if (string.IsNullOrEmpty(name)) return false;
            int n = 0;
            if (char.IsDigit(name[0])) { n = name[0] - '0'; name = name.Substring(1); }
            lock (pads)
                if (!pads.TryGetValue(n, out pad)) return false;
            if (name.Length == 1 && axis_names.IndexOf(char.ToUpper(name[0])) >= 0)
                axis = axis_names.IndexOf(char.ToUpper(name[0]));
            else if (name.Length > 1 && char.ToUpper(name[0]) == 'B' && int.TryParse(name.Substring(1), out button) && button >= 1 && button <= 32)
                button--;
            else
                return false;
            return true;
        }

        /// <summary>
        /// Whether the name is an input of a connected controller.
        /// </summary>
        public static bool _f2e6e_(string name)
        {
            Pad pad;
            int axis, button;
            return Find(name, out pad, out axis, out button);
        }

        /// <summary>
        /// The input's current reading; false for an unknown input.
        /// </summary>
        public static bool _f2e68_(string name, out double value)
        {
            Pad pad;
            int axis, button;
            value = 0;
            if (!Find(name, out pad, out axis, out button)) return false;
            value = axis >= 0 ? pad.axes[axis] : (pad.buttons[button] ? 1 : 0);
            return true;
        }

        /// <summary>
        /// Force feedback strength (0..10000) for the controller with this number; kept for
        /// controllers that are connected (the joystick devices take no feedback).
        /// </summary>
        public static void _f2e6c_(int uid, int low, int high)
        {
            lock (pads)
            {
                Pad pad;
                if (pads.TryGetValue(uid, out pad)) { pad.feedback_low = low; pad.feedback_high = high; }
            }
        }

        public static void SendFeedback(int dev, int low, int high)
        {
            _f2e6c_(dev, low, high);
        }

        /// <summary>
        /// Closes all controllers (after the last simulation).
        /// </summary>
        public static void _f2e67_()
        {
            lock (pads)
            {
                foreach (Pad pad in pads.Values)
                    pad.stream.Dispose();
                pads.Clear();
            }
        }

        public static void Dispose()
        {
            _f2e67_();
        }
    }
}
