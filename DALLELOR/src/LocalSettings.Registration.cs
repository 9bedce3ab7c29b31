using Setup;

namespace DALLELOR
{
    public static partial class LocalSettings
    {
        /// <summary>
        /// Activates this copy with the key at the licence server; on success the key and the
        /// licence's end are stored.
        /// </summary>
        public static RegistrationStatus RegisterCopy(string key)
        {
            var result = new RegChecker().Ask(key, true);
            if (result.Item1 != KeyStatusEnum.Success)
            {
                return new RegistrationStatus { Status = RegStatusEnum.Failed };
            }
            Helper.RegisteredKey = key;
            Written.ExpirationDate = result.Item2.ToString();
            return new RegistrationStatus { Status = RegStatusEnum.Ok };
        }
    }
}
