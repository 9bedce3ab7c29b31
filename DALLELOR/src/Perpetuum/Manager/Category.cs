namespace Perpetuum.Manager
{
    /// <summary>
    /// A category of the login vault. Notes are the text shown in the category's tooltip.
    /// </summary>
    public class Category
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }
    }
}
