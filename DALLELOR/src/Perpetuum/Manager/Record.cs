namespace Perpetuum.Manager
{
    /// <summary>
    /// One login kept in the vault, in the category CategoryId.
    /// </summary>
    public class Record
    {
        public int Id { get; set; }

        public int CategoryId { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }
    }
}
