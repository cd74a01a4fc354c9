using Microsoft.Win32; 
using BelteNia; 

namespace GaldaRa
{
    /// <summary>
    /// Manages the registry keys for the chat client including
    /// application behaviour flags. 
    /// </summary>
    sealed class RegistrySettings : RegistrySettingsBase
    {
        /// <summary>
        /// Gets or sets whether the application beeps when an 
        /// unviewed chat message comes in and an administrator
        /// is online.
        /// </summary>
        public bool SoundOnChatMsg { get; set; }


        /// <summary>
        /// Gets or sets whether the application beeps when a new
        /// conversation starts and an administrator is online.
        /// </summary>
        public bool SoundOnConversation { get; set; }


        /// <summary>
        /// Gets or sets whether the application brings itself to the
        /// foreground when it is engaged by the administrator.
        /// </summary>
        public bool BringToForeground { get; set; }

        /// <summary>
        /// Gets or sets whether each conversation has its own window.
        /// </summary>
        public bool WindowedConversations { get; set; }

        /// <summary>
        /// Gets or sets the ZoomLevel applied for the MessageBox chat line.
        /// </summary>
        public int TextZoomLevel { get; set; }

        /// <summary>
        /// Initializes the settings.
        /// </summary>
        public RegistrySettings() : base(@"HKEY_CURRENT_USER\" + Globals.RENVEVIA_CHAT_REGKEY)
        {
            // Defaults used when the registry does not supply these values.
            SoundOnChatMsg = true;
            SoundOnConversation = true;
            BringToForeground = true;
            WindowedConversations = false;
            // The default zoom level is zero.
            TextZoomLevel = 0;
        }
    }
}
