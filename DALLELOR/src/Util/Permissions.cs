using System.Security.Principal;

namespace Util
{
    public static class Permissions
    {
        /// <summary>True when the process runs elevated.</summary>
        public static bool IsUserAdministrator
        {
            get
            {
                try
                {
                    return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
        }
    }
}
