using System.IO;

namespace Perpetuum
{
    /// <summary>A file the documents scanner found holding sensitive data of the given type.</summary>
    public class Document
    {
        public enum DocType
        {
            CC,
            CreditCard,
            Data,
            Donation,
            Personal,
            SSN
        }

        public string FileName { get; set; }
        public string FileExtension { get; set; }
        public DocType Type { get; set; }
        public bool Checked { get; set; }

        public Document()
        {
        }

        public Document(string fileName, DocType type)
        {
            FileName = fileName;
            FileExtension = Path.GetExtension(fileName);
            Type = type;
        }

        public static string TypeToStr(DocType type)
        {
            switch (type)
            {
                case DocType.CC:
                    return "Credit card number";
                case DocType.CreditCard:
                    return "Credit card";
                case DocType.Data:
                    return "Password";
                case DocType.Donation:
                    return "Donation";
                case DocType.Personal:
                    return "Personal data";
                default:
                    return "Social security number";
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as Document;
            return other != null && other.FileName == FileName;
        }

        public override int GetHashCode()
        {
            return (FileName ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return FileName + " (" + TypeToStr(Type) + ")";
        }
    }
}
