namespace Setup
{
    /// <summary>Licence data written at registration.</summary>
    public static class Written
    {
        /// <summary>The licence expiry as unix seconds in text; blank when none is stored.</summary>
        public static string ExpirationDate => Helper.GetProgramValue("ExpirationDate") ?? string.Empty;
    }
}
