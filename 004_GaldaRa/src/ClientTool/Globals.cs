/*
 * Shared settings: the registry path below HKEY_CURRENT_USER and one process-wide settings object.
 */
using System;

namespace ClientTool
{
    static class Globals
    {
        public const String RENVEVIA_REGKEY = @"Software\Zallevia Didactic\RENVEVIA";

        public static RegistrySettings Settings = new RegistrySettings();
    }
}
