using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// A password kept only in encrypted form, with the public key of <see cref="EncryptionSupport"/>; it is decrypted on
    /// demand with the private key.
    /// </summary>
    [Serializable()]
    public class SerializableEncryptedPassword : INotifyPropertyChanged
    {
        #region Constructors
        public SerializableEncryptedPassword()
        { }
        #endregion

        #region Data Members
        private string _EncryptedPassword = string.Empty;
        #endregion

        #region Properties
        [XmlIgnore, Browsable(false)]
        public bool HasValue
        {
            get { return !string.IsNullOrEmpty(EncryptedPassword); }
        }

        [XmlText]
        public string EncryptedPassword
        {
            get { return _EncryptedPassword; }
            set
            {
                value = value ?? string.Empty;
                if (_EncryptedPassword != value)
                {
                    _EncryptedPassword = value;
                    NotifyPropertyChanged();
                }
            }
        }
        #endregion

        #region Encryption Members
        /// <summary>
        /// Encrypts the plain text password; an empty password clears the value.
        /// </summary>
        public void SetPassword(string plainTextPassword)
        {
            EncryptedPassword = string.IsNullOrEmpty(plainTextPassword) ? string.Empty : EncryptionSupport.Encrypt(plainTextPassword);
        }

        public string DecryptPassword()
        {
            return HasValue ? EncryptionSupport.Decrypt(EncryptedPassword) : string.Empty;
        }

        /// <summary>
        /// Decrypts the password into a read-only secure string.
        /// </summary>
        public SecureString DecryptPasswordSecure()
        {
            SecureString value = new SecureString();
            foreach (char c in DecryptPassword()) value.AppendChar(c);
            value.MakeReadOnly();
            return value;
        }
        #endregion

        #region INotifyPropertyChanged Members
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
