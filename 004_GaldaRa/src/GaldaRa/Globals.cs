using System.Drawing.Drawing2D;
using BelteNia;

namespace GaldaRa
{
    /// <summary>
    /// This static class contains global variables and constants.
    /// 
    /// </summary>
    static class Globals
    {
        /// <summary>
        /// Win32 message and scroll code passed to SendMessage by MessageHistoryDisplay.AddMessage
        /// to scroll the message panel to its bottom.
        /// </summary>
        public const int WM_VSCROLL = 0x115;
        public const int SB_PAGEBOTTOM = 7;

        // registry key
        public const string RENVEVIA_CHAT_REGKEY = @"Software\Zallevia Didactic\RENVEVIA\Chat";

        // registry settings
        public static RegistrySettings Settings = new RegistrySettings();
    }
}
