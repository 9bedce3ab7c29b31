/*
 * Saves and restores the public static fields of a given type to a SOAP-formatted file, by default
 * named after the label in the documents folder. Save writes a two-column array of field names and
 * values in reflection order. Load reads that array through a binder that allows only core-library
 * primitive, string, object and two-dimensional object array types. It assigns a value only where
 * the name at the same index matches. Both methods return false on any failure instead of
 * throwing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using Setup;
using Util;

namespace DALLELOR
{
    public static class SerializeStatic
    {
        public static bool Save(Type staticClass, String path = "")
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                {
                    // Creates the folder first and overwrites any existing file.
                    path = String.Format("{0}\\{1}.settingsdevice.xml", Helper.DocumentsFolder, LabelSetup.LabelNameNoSpace);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                FieldInfo[] fields = staticClass.GetFields(BindingFlags.Static | BindingFlags.Public);
                Object[,] members = new Object[fields.Length, 2];
                int i = 0;
                foreach (FieldInfo field in fields)
                {
                    members[i, 0] = field.Name;
                    members[i, 1] = field.GetValue(null);
                    i++;
                }
                Stream s = File.Open(path, FileMode.Create);
                SoapFormatter formatter = new SoapFormatter();
                formatter.Serialize(s, members);
                s.Close();

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool Load(Type staticClass, String path = "")
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                {
                    path = String.Format("{0}\\{1}.settingsdevice.xml", Helper.DocumentsFolder,
                        LabelSetup.LabelNameNoSpace);
                }
                if (!File.Exists(path))
                {
                    return false;
                }
                FieldInfo[] fields = staticClass.GetFields(BindingFlags.Static | BindingFlags.Public);
                Object[,] members;
                using (Stream s = File.Open(path, FileMode.Open))
                {
                    SoapFormatter formatter = new SoapFormatter();
                    formatter.Binder = new SettingsBinder();
                    // "as" yields null for any other root type; GetLength then throws, which is
                    // caught and returns false.
                    members = formatter.Deserialize(s) as Object[,];
                }
                // A count mismatch rejects the whole file, so adding or removing a field makes
                // older files unloadable. Fields are matched by position, and one whose name
                // differs at its index keeps its current value.
                if (members.GetLength(0) != fields.Length)
                {
                    return false;
                }
                int i = 0;
                foreach (FieldInfo field in fields)
                {
                    if ((field.Name == (members[i, 0] as String)))
                    {
                        field.SetValue(null, members[i, 1]);
                    }
                    i++;
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// A type must resolve, come from the assembly that defines object, and be primitive,
        /// string, object or object[,]; anything else aborts deserialization.
        /// </summary>
        private sealed class SettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName), false);
                if (type != null && type.Assembly == typeof(object).Assembly &&
                    (type.IsPrimitive || type == typeof(string) || type == typeof(object) || type == typeof(object[,])))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in settings file: " + typeName);
            }
        }
    }
}
