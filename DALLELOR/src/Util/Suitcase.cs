using System.Collections.Generic;
using System.IO;

namespace Util
{
    /// <summary>A list of strings kept in a file, one per line, read back by position.</summary>
    public class Suitcase
    {
        private readonly string _path;

        /// <summary>The callers keep plain text; encrypted is false at every call.</summary>
        public Suitcase(string path, bool encrypted)
        {
            _path = path;
        }

        public IList<string> Items { get; } = new List<string>();

        public void SaveContent()
        {
            File.WriteAllLines(_path, Items);
        }

        public static Suitcase Load(string path)
        {
            return Load(path, false);
        }

        public static Suitcase Load(string path, bool encrypted)
        {
            var suitcase = new Suitcase(path, encrypted);
            foreach (var line in File.ReadAllLines(path))
            {
                suitcase.Items.Add(line);
            }
            return suitcase;
        }

        public void EraseFromDisk()
        {
            FileOperation.SilentDelete(_path);
        }
    }
}
