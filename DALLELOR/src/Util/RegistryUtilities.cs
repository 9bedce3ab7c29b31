using Microsoft.Win32;

namespace Util
{
    public static class RegistryUtilities
    {
        /// <summary>hive is "HKCU" or "HKLM".</summary>
        public static bool RegistryValueExists(string hive, string keyPath, string valueName)
        {
            var root = hive == "HKLM" ? Registry.LocalMachine : Registry.CurrentUser;
            using (var key = root.OpenSubKey(keyPath))
            {
                return key?.GetValue(valueName) != null;
            }
        }

        /// <summary>Copies the key tree with its values to the new name, then deletes the old one.</summary>
        public static bool RenameSubKey(RegistryKey parentKey, string subKeyName, string newSubKeyName)
        {
            using (var source = parentKey.OpenSubKey(subKeyName))
            {
                if (source == null) return false;
                using (var destination = parentKey.CreateSubKey(newSubKeyName))
                {
                    CopyKey(source, destination);
                }
            }
            parentKey.DeleteSubKeyTree(subKeyName);
            return true;
        }

        private static void CopyKey(RegistryKey source, RegistryKey destination)
        {
            foreach (var name in source.GetValueNames())
            {
                destination.SetValue(name, source.GetValue(name), source.GetValueKind(name));
            }
            foreach (var name in source.GetSubKeyNames())
            {
                using (var child = source.OpenSubKey(name))
                using (var copy = destination.CreateSubKey(name))
                {
                    CopyKey(child, copy);
                }
            }
        }
    }
}
