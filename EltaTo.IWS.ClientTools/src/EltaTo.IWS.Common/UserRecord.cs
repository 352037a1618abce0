using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace EltaTo.IWS.Common.Database.Data
{
    /// <summary>
    /// A user of an IWS server.
    /// </summary>
    [DataContract]
    [KnownType(typeof(EmployeeRecord))]
    [KnownType(typeof(CustomerRecord))]
    public class UserRecord
    {
        private string _userId = "";
        /// <summary>
        /// The name the user signs in with.
        /// </summary>
        [DataMember]
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// The hash a sign-in sends in place of the password: built from the user ID, the password
        /// and the token, so that the password itself is never sent and one hash fits one token
        /// only.
        /// </summary>
        public static string AuthenticationHash(string userId, string password, string token)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(userId + "\n" + password + "\n" + token));
                StringBuilder result = new StringBuilder();
                foreach (byte b in hash)
                    result.Append(b.ToString("x2"));
                return result.ToString();
            }
        }
    }

    /// <summary>
    /// A user who is an employee.
    /// </summary>
    [DataContract]
    public class EmployeeRecord : UserRecord
    {
    }

    /// <summary>
    /// A user who is a customer.
    /// </summary>
    [DataContract]
    public class CustomerRecord : UserRecord
    {
    }
}
