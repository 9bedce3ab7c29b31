namespace Setup
{
    /// <summary>What the licence check wrote for the registered copy.</summary>
    public static class Written
    {
        /// <summary>The licence's end as unix seconds in text; blank when no licence is valid.</summary>
        public static string ExpirationDate
        {
            get { return Helper.GetProgramValue("ExpirationDate") ?? string.Empty; }
            internal set { Helper.SetProgramValue("ExpirationDate", value); }
        }
    }
}
