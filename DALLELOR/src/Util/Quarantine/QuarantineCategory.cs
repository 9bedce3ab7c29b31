using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DALLELOR.Translation;
using Newtonsoft.Json;
using Util.CryptoTools;

namespace Util.Quarantine
{
    public class QuarantineCategory
    {
        public QuarantineCategory(string name, int id)
        {
            Name = name;
            Id = id;
        }

        public string Name { get; set; }
        public int Id { get; set; }

        /// <summary>The items shown at the top of this category; set by UpdateTotalsCounters.</summary>
        [JsonIgnore]
        public int total;
    }

    /// <summary>
    /// The vault's categories, kept encrypted in their own file. List[0] is "General" (Id 0),
    /// which takes the items of a deleted category and cannot be deleted itself.
    /// </summary>
    public class Categories
    {
        private readonly string _file;

        public Categories(string file)
        {
            _file = file;
            List = File.Exists(file)
                ? Serializer.DeserializeObject<List<QuarantineCategory>>(Crypto.DecryptStringAes(File.ReadAllText(file)))
                : new List<QuarantineCategory> { new QuarantineCategory(Strings.MainWindow_Quarantine_General, 0) };
        }

        public List<QuarantineCategory> List { get; }

        /// <summary>The instance held in List, or null.</summary>
        public QuarantineCategory Get(int id)
        {
            return List.FirstOrDefault(c => c.Id == id);
        }

        /// <summary>
        /// Saved at once: the popup that adds one saves nothing, and items may be moved into it
        /// before anything else saves the categories.
        /// </summary>
        public void Add(QuarantineCategory category)
        {
            List.Add(category);
            Save();
        }

        public bool HasCategory(string name)
        {
            return List.Any(c => string.Equals(c.Name, name, StringComparison.CurrentCultureIgnoreCase));
        }

        public void Save()
        {
            File.WriteAllText(_file, Crypto.EncryptStringAes(Serializer.SerializeObject(List)));
        }
    }
}
