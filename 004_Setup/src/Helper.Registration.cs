namespace Setup
{
    public static partial class Helper
    {
        /// <summary>The stored registration state.</summary>
        public static bool IsRegistered => GetProgramValue("Registered") == "1";
    }
}
