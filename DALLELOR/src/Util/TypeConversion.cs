namespace Util
{
    public static class TypeConversion
    {
        public static int? IntOrNull(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : (int?)null;
        }
    }
}
