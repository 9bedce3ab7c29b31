using System.Security.Cryptography;
using System.Text;

namespace Perpetuum.Manager
{
    /// <summary>
    /// Random passwords of upper and lower case letters, digits and symbols, drawn from a
    /// cryptographic random source.
    /// </summary>
    public class PasswordGenerator
    {
        private const string Characters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789!#$%&*+-=?@_";

        public int PasswordLenght { get; set; } = 16;

        public string GeneratePassword()
        {
            var password = new StringBuilder(PasswordLenght);
            var buffer = new byte[1];

            using (var rng = RandomNumberGenerator.Create())
            {
                while (password.Length < PasswordLenght)
                {
                    rng.GetBytes(buffer);

                    // Bytes past the last whole multiple of the alphabet are drawn again, so
                    // every character is equally likely.
                    if (buffer[0] < 256 - 256 % Characters.Length)
                    {
                        password.Append(Characters[buffer[0] % Characters.Length]);
                    }
                }
            }

            return password.ToString();
        }
    }
}
