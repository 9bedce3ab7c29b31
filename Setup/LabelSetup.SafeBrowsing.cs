namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>What the web filter shows in place of a blocked site: the label's name.</summary>
        public static readonly string Content = LabelName;

        /// <summary>The definitions update server, which avupdate.dll downloads the packs from.</summary>
        public static string DefinitionsUpdateLink => Server("https://update.dallelor.example/", "update/definitions");

        /// <summary>Answers the latest version of the program.</summary>
        public static string AppUpdateLink => Server("https://update.dallelor.example/", "update/app");

        /// <summary>The updater program beside the main program, which installs the latest version.</summary>
        public static readonly string UpdaterFileName = LabelNameNoSpace + "Update.exe";
    }
}
