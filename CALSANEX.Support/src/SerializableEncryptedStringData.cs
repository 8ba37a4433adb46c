/*
 * Holds a string in encrypted form so it can be serialized and edited in a property grid without
 * storing the plaintext. Encryption draws a random 32-byte key and 16-byte IV and encrypts the
 * value with them symmetrically. The key and IV are then stored encrypted under a public key, and
 * decryption reverses these steps with the matching private key. The serialized form carries only
 * the three encrypted strings, and PropertyChanged fires when the ciphertext changes.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using CALSANEX.Support.Resources;
using static CALSANEX.Support.Resources.SerializableEncryptedStringData;

namespace CALSANEX.Support
{
    [Serializable()]
    [GlobalizedClass("CALSANEX.Support.Resources.SerializableEncryptedStringData")]
    public class SerializableEncryptedStringData
        : GlobalSerializableBase, INotifyPropertyChanged
    {
        #region Constructors
        public SerializableEncryptedStringData()
            : base()
        { }

        /// <summary>
        /// Encrypts at once with EncryptionSupport.PublicKey; the two-argument form uses the given
        /// public key instead.
        /// </summary>
        public SerializableEncryptedStringData(string value)
            : this()
        {
            EncryptValue(value);
        }

        public SerializableEncryptedStringData(string value, string publicKey)
            : this()
        {
            EncryptValue(value, publicKey);
        }
        #endregion

        #region Instance Members
        public override string ToString()
        {
            // Shows only a resource string meaning not configured or encrypted, never any part of
            // the value.
            return string.IsNullOrEmpty(EncryptedValue)
                ? NotConfigured
                : Encrypted;
        }
        #endregion

        #region Data Members
        private string _EncryptionKey = string.Empty;
        private string _InitializationVector = string.Empty;
        private string _EncryptedValue = string.Empty;
        #endregion

        #region Properties
        [XmlIgnore, ReadOnly(true), Browsable(false)]
        public bool HasValue
        {
            get { return !string.IsNullOrEmpty(EncryptedValue); }
        }

        [XmlAttribute, ReadOnly(true)]
        public string EncryptionKey
        {
            get { return _EncryptionKey; }
            set { _EncryptionKey = value; }
        }

        [XmlAttribute, ReadOnly(true)]
        public string InitializationVector
        {
            get { return _InitializationVector; }
            set { _InitializationVector = value; }
        }

        /// <summary>
        /// Only this setter raises PropertyChanged, and only when the text actually changes. The
        /// key and IV setters raise nothing.
        /// </summary>
        [XmlElement, ReadOnly(true)]
        public string EncryptedValue
        {
            get { return _EncryptedValue; }
            set
            {
                if (_EncryptedValue != value)
                {
                    _EncryptedValue = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [XmlIgnore,
		 RefreshProperties(RefreshProperties.All),
		 NotifyParentProperty(true),
		 Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string PlainTextValue
        {
            // The getter always returns empty, so a property grid never reads plaintext back.
            // Assigning encrypts at once with the default public key.
            get { return string.Empty; }
            set { EncryptValue(value); }
        }
        #endregion

        #region Encryption Members
        public string DecryptValue()
        {
            return DecryptValue(EncryptionSupport.PrivateKey);
        }

        public string DecryptValue(string privateKey)
        {
            try
            {
                // With no ciphertext there is nothing to decrypt, so the key and IV are left alone
                // and an empty string is returned.
                if (string.IsNullOrEmpty(EncryptedValue))
                    return string.Empty;
                else
                {
                    // The key and IV were stored as base64 text before public-key encryption, so
                    // each is decrypted and then base64-decoded back to bytes.
                    byte[] key = Convert.FromBase64String(EncryptionSupport.Decrypt(EncryptionKey, privateKey));
                    byte[] iv = Convert.FromBase64String(EncryptionSupport.Decrypt(InitializationVector, privateKey));

                    return EncryptionSupport.DecryptSymmetric(EncryptedValue, key, iv);
                }
            }
            catch (Exception e)
            {
                throw new EncryptionSupportException(string.Format(DecryptValueException, e.Message), e);
            }
        }

        public void EncryptValue(string plainTextValue)
        {
            EncryptValue(plainTextValue, EncryptionSupport.PublicKey);
        }

        public void EncryptValue(string plainTextValue, string publicKey)
        {
            // Null or empty plaintext clears only the ciphertext. The previous key and IV strings
            // stay in place, but HasValue becomes false.
            if (string.IsNullOrEmpty(plainTextValue))
                EncryptedValue = string.Empty;
            else
            {
                // A fresh key and IV are drawn on every call, so encrypting the same text twice
                // gives different stored strings.
                var key = new byte[32];
                var iv = new byte[16];
                using (var rng = new RNGCryptoServiceProvider())
                {
                    rng.GetBytes(key);
                    rng.GetBytes(iv);
                }

                // The key and IV are set before EncryptedValue, so a PropertyChanged handler
                // triggered by the new ciphertext already sees the matching key and IV.
                EncryptionKey = EncryptionSupport.Encrypt(Convert.ToBase64String(key), publicKey);
                InitializationVector = EncryptionSupport.Encrypt(Convert.ToBase64String(iv), publicKey);
                EncryptedValue = EncryptionSupport.EncryptSymmetric(plainTextValue, key, iv);
          }
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region INotifyPropertyChanged Helpers
        /// <summary>
        /// CallerMemberName fills in the calling property's name, which here is EncryptedValue.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
