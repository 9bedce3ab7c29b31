/*
 * Holds process-wide state in static properties that any code can read and set. Each starts at its
 * type's default, except UpdateServerUrl and the DocsIndexName field.
 */
namespace Setup
{
    public static class Global
    {
        public static string Cpu
        {
            get;
            set;
        }

        public static string Bios
        {
            get;
            set;
        }

        public static string Board
        {
            get;
            set;
        }

        public static string Disk
        {
            get;
            set;
        }

        /// <summary>
        /// Copied from LabelSetup.DefinitionsUpdateLink when the class is initialized; later
        /// changes to that source are not seen here unless this property is reassigned.
        /// </summary>
        public static string UpdateServerUrl
        {
            get;
            set;
        } = LabelSetup.DefinitionsUpdateLink;
        public static bool IsRegistrationCheckedOnline
        {
            get;
            set;
        }
        public static bool IsLabelConfigSaved
        {
            get;
            set;
        }
        public static string CurrentRegistrationKey
        {
            get;
            set;
        }
        public static bool VpnThreadFinished
        {
            get;
            set;
        }
        public static bool RemoteVpnConfig
        {
            get;
            set;
        }
        public static bool SystemEndSession
        {
            get;
            set;
        }

        /// <summary>
        /// A plain public field rather than a property, defaulting to "Index".
        /// </summary>
        public static string DocsIndexName = "Index";
    }
}
