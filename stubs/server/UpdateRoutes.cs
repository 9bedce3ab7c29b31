// Stand-in for the update servers: the application's latest version and the web filter's
// definition packs, both from updates.json. A test may serve another latest version through
// update/app/latest (an empty one goes back to the file). Each pack is built on request from its
// sites: a zip holding the list, XORed, behind the header DefinitionFile reads ("ADB1", version,
// number of sites, IsMp, name of the zip).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace StubServer
{
    public class UpdateRoutes : IRoutes
    {
        private const byte XorKey = 0x5A;
        private static string _latest;

        private class Data
        {
            public string App = "";
            public List<Pack> Packs = new List<Pack>();
        }

        private class Pack
        {
            public string File = "";
            public string List = "";
            public int Version;
            public bool IsMp;
            public string[] Sites = new string[0];
        }

        public void Register(IDictionary<string, Func<Call, Reply>> routes)
        {
            Data data;
            using (var stream = typeof(UpdateRoutes).Assembly.GetManifestResourceStream("StubServer.updates.json"))
            using (var reader = new StreamReader(stream))
            {
                data = JsonConvert.DeserializeObject<Data>(reader.ReadToEnd());
            }
            routes["update/app"] = call => Reply.Json(new { Version = _latest ?? data.App });
            routes["update/app/latest"] = call =>
            {
                _latest = string.IsNullOrEmpty(call.Body) ? null : call.Body;
                return Reply.Text("ok");
            };
            routes["update/definitions"] = call => Reply.Text(string.Concat(data.Packs.Select(p => $"{p.File} {p.Version}\n")));
            foreach (var pack in data.Packs)
            {
                routes["update/definitions/" + pack.File] = call => new Reply { ContentType = "application/octet-stream", Data = Build(pack) };
            }
        }

        private static byte[] Build(Pack pack)
        {
            byte[] zip;
            using (var memory = new MemoryStream())
            {
                using (var archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(archive.CreateEntry(pack.List).Open()))
                {
                    foreach (var site in pack.Sites) writer.WriteLine(site);
                }
                zip = memory.ToArray();
            }
            var name = Encoding.UTF8.GetBytes(Path.ChangeExtension(pack.List, ".zip"));
            using (var memory = new MemoryStream())
            using (var writer = new BinaryWriter(memory))
            {
                writer.Write(Encoding.ASCII.GetBytes("ADB1"));
                writer.Write(pack.Version);
                writer.Write(pack.Sites.Length);
                writer.Write(pack.IsMp ? 1 : 0);
                writer.Write(name.Length);
                writer.Write(name);
                writer.Write(zip.Select(b => (byte)(b ^ XorKey)).ToArray());
                return memory.ToArray();
            }
        }
    }
}
