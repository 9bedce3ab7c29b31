using System;
using System.IO;

namespace Util
{
    public static class FileOperation
    {
        /// <summary>Deletes without throwing; true when the file does not exist afterwards.</summary>
        public static bool SilentDelete(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
            }
            catch (Exception)
            {
            }
            return !File.Exists(path);
        }
    }
}
