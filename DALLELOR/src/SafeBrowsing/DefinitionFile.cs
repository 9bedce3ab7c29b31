using System;
using System.IO;
using System.Text;

namespace SafeBrowsing
{
    /// <summary>
    /// A definition pack (*.adb): "ADB1", then the version, the number of definitions, the IsMp
    /// flag and the length of the original file's name (each 32-bit, little-endian), the name
    /// (UTF-8), and the original file XORed. OriginalFileName is null when the file is no pack.
    /// </summary>
    public class DefinitionFile
    {
        private const byte XorKey = 0x5A;
        private readonly string _path;
        private int _payload;

        public DefinitionFile(string folder, string fileName)
        {
            _path = Path.Combine(folder, fileName);
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(_path)))
                {
                    if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "ADB1")
                    {
                        return;
                    }
                    LocalVersion = reader.ReadInt32();
                    NumberOfDefinitions = reader.ReadInt32();
                    IsMp = reader.ReadInt32() == 1;
                    var name = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                    _payload = (int)reader.BaseStream.Position;
                    OriginalFileName = name.Length > 0 ? Path.GetFileName(name) : null;
                }
            }
            catch (Exception)
            {
                OriginalFileName = null;
            }
        }

        public string OriginalFileName { get; private set; }

        public int LocalVersion { get; private set; }

        public int NumberOfDefinitions { get; private set; }

        /// <summary>The original file is a zip of safe-browsing lists.</summary>
        public bool IsMp { get; private set; }

        /// <summary>Writes the original file beside the pack and returns its path.</summary>
        public string UnxorFile()
        {
            var data = File.ReadAllBytes(_path);
            var target = Path.Combine(Path.GetDirectoryName(_path), OriginalFileName);
            for (var i = _payload; i < data.Length; i++)
            {
                data[i] ^= XorKey;
            }
            using (var output = File.Create(target))
            {
                output.Write(data, _payload, data.Length - _payload);
            }
            return target;
        }
    }
}
