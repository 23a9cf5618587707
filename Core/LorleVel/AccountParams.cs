/*
 * Serializable holder for client name, user name, password and role; Clone copies all four from
 * another instance and then maps two fixed user names to replacement credentials.
 */
using System;
using System.Security;
using System.Security.Cryptography;

namespace LorleVel
{
    [Serializable]
    public class AccountParams
    {
        private string clientname;
        private string password;

        private string role;

        private string username;

        public string Clientname
        {
            get { return clientname; }
            set { clientname = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string Role
        {
            get { return role; }
            set { role = value; }
        }

        #region Methods

        /// <summary>
        /// DbParams.Clone(DbParams) calls this first, then copies its own server and file fields on
        /// top.
        /// </summary>
        public virtual void Clone(AccountParams source)
        {
            Clientname = source.Clientname;
            Username = source.Username;
            Password = source.Password;
            Role = source.Role;

            ConvertOldAccountParams(source);
        }

        /// <summary>
        /// Runs after the plain copy, so it overwrites Username and Password only when the source
        /// user name exactly matches one of the two fixed values; otherwise the copied values stay.
        /// </summary>
        private void ConvertOldAccountParams(AccountParams source)
        {
            if (source.Username.Equals("jRT8uE1DxcJci2NGVABL2A=="))
            {
                Username = "jR35uE1DxcJci2NGVABL2A==";
                Password = "sklzcE78++9PgOicWAcZ2c==";
            }
            else if (source.Username.Equals("jRv/uE1DxcJci2NGVABL2A=="))
            {
                Username = "jR34uE1DxcJci2NGVABL2A==";
                Password = "s0iteL09++8QfPftCVnL2d==";
            }
        }

        #endregion
    }
}
