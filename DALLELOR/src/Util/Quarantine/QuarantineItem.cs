using Newtonsoft.Json;

namespace Util.Quarantine
{
    /// <summary>Reports the percent done of a vault job.</summary>
    public delegate void ProgressDelegate(int percent);

    /// <summary>
    /// What an item is. ContextMenu only tells the import worker where its paths come from;
    /// UserDefFile marks a document the documents scan found.
    /// </summary>
    public enum ItemType
    {
        File,
        Folder,
        ContextMenu,
        UserDefFile
    }

    /// <summary>A found document handed to the vault.</summary>
    public class FileStatusData
    {
        public FileDetails FileDetails;
    }

    public class FileDetails
    {
        /// <summary>The full path.</summary>
        public string Name;
        /// <summary>The detection type shown in the vault's Type column.</summary>
        public string Type;
        public ItemType Option;
    }

    /// <summary>
    /// A file or folder in the vault. A folder's files and subfolders are items of their own, kept
    /// in the vault below the folder's QuarantinePath.
    /// </summary>
    public class QuarantineItem
    {
        public string OriginalName { get; set; }
        /// <summary>Where a restore writes it.</summary>
        public string OriginalPath { get; set; }
        public long OriginalSize { get; set; }
        /// <summary>"Manual" for files and folders added by hand, else the detection type.</summary>
        public string Type { get; set; }
        public ItemType Option { get; set; }
        /// <summary>The Id of its category.</summary>
        public int Category { get; set; }
        /// <summary>Its encrypted file (or, for a folder, its folder), relative to the vault folder.</summary>
        public string QuarantinePath { get; set; }

        /// <summary>True when it lies in the vaulted folder being browsed.</summary>
        [JsonIgnore]
        public bool Visible { get; set; }
        [JsonIgnore]
        public bool Checked { get; set; }
        [JsonIgnore]
        public bool IsOpened { get; set; }
    }
}
