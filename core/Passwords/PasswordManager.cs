using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VDRNET.Core.Passwords
{
    /// <summary>
    /// Keeps the user's password for the scheduler account, encrypted for the current user.
    /// </summary>
    public class PasswordManager
    {
        /// <summary>
        /// The stored password; null when none is stored.
        /// </summary>
        public string Password { get; set; }

        public void LoadFromFile(string path)
        {
            byte[] data = ProtectedData.Unprotect(File.ReadAllBytes(path), null, DataProtectionScope.CurrentUser);
            Password = Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// Without a password the file is removed.
        /// </summary>
        public void SaveToFile(string path)
        {
            if (Password == null)
            {
                File.Delete(path);
                return;
            }
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(Password), null, DataProtectionScope.CurrentUser);
            File.WriteAllBytes(path, data);
        }
    }
}
