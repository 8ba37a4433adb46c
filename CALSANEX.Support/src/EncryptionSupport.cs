using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Web.Hosting;
using System.Security.Cryptography;
using System.Collections.Generic;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides an abstract layer for encrypting values using an RSA public/private key pair.  This class uses XML
    /// encoding of RSA keys to pass encryption keys between processes.  Private keys may be stored as XML documents.
    /// </summary>
    /// <remarks>
    /// By default this class uses the host application's <b>DLL</b> file directory to store the encryption keys.
    /// It is possible to set the encryption directory by calling <see cref="EncryptionDirectory"/>.  This may be
    /// a relative directory, or an absolute physical directory.
    /// </remarks>
    public static class EncryptionSupport
    {
        /// <summary>
        /// Read/write directory for generating encryption keys
        /// </summary>
        public static string EncryptionDirectory
        {
            get
            {
                // An empty value is treated as unset, so assigning null or "" re-derives the
                // default on the next read.
                if (string.IsNullOrEmpty(_EncryptionDirectory))
                {
                    // Under ASP.NET the keys go under App_Data, which the web server does not
                    // serve to clients; outside a web host they sit beside this assembly.
                    if (HostingEnvironment.IsHosted)
                    {
                        _EncryptionDirectory = HostingEnvironment.MapPath(@"~/App_Data/Encryption");
                    }
                    else
                    {
                        // Get the current assembly's running path
                        _EncryptionDirectory = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Encryption");
                    }
                }
                return _EncryptionDirectory;
            }
            set
            {
                _EncryptionDirectory = value;
            }
        }
        private static string _EncryptionDirectory = string.Empty;
        private static object lockObject = new object();

        /// <summary>
        /// Path for to private key
        /// </summary>
        public static string PrivateKeyPath
        {
            get
            {
                // The backslash separator is Windows-specific and is not normalized, so a
                // directory ending in a separator yields a doubled one.
                return string.Format("{0}\\priv.key", EncryptionDirectory);
            }
        }

        /// <summary>
        /// Path for to public key
        /// </summary>
        public static string PublicKeyPath
        {
            get
            {
                return string.Format("{0}\\pub.key", EncryptionDirectory);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="PrivateKeyPath"/> exists in the <see cref="EncryptionDirectory"/>
        /// </summary>
        public static bool PrivateKeyExists
        {
            get
            {
                return File.Exists(PrivateKeyPath);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="PublicKeyPath"/> exists in the <see cref="EncryptionDirectory"/>
        /// </summary>
        public static bool PublicKeyExists
        {
            get
            {
                return File.Exists(PublicKeyPath);
            }
        }

        /// <summary>
        /// Clears memory based keys without deleting the associated files from disk.
        /// </summary>
        public static void ClearKeys()
        {
            // Returns before raising a status event when nothing is held, so repeated clears stay
            // quiet.
            if(string.IsNullOrEmpty(_PrivateKey) && string.IsNullOrEmpty(_PublicKey))
            {
                return;
            }
            OnStatusChange(Resources.EncryptionSupport.ClearKeys);
            // The setters write the fields directly; the getters would reload from disk, which
            // ClearKeys must not trigger.
            PrivateKey = string.Empty;
            PublicKey = string.Empty;
        }

        /// <summary>
        /// Deletes <see cref="PrivateKeyPath"/> and <see cref="PublicKeyPath"/> if they exist, using
        /// <see cref="File.Delete"/>
        /// </summary>
        public static void DeleteKeys()
        {
            try
            {
                // Each file is checked separately, so a half-present pair is still removed.
                if (File.Exists(PrivateKeyPath))
                {
                    OnStatusChange(string.Format(Resources.EncryptionSupport.DeletePrivateKey, PrivateKeyPath));
                    File.Delete(PrivateKeyPath);
                }
                if (File.Exists(PublicKeyPath))
                {
                    OnStatusChange(string.Format(Resources.EncryptionSupport.DeletePublicKey, PublicKeyPath));
                    File.Delete(PublicKeyPath); 
                }
            }
            catch (Exception ex)
            {
                // Any I/O failure is wrapped, so callers only need to catch
                // EncryptionSupportException.
                throw new EncryptionSupportException(string.Format(Resources.EncryptionSupport.ErrorDeletingKeys, ex.Message), ex);
            }
        }

        /// <summary>
        /// Generates public and private keys.
        /// </summary>
        /// <exception cref="EncryptionSupportException"></exception>
        public static void GenerateKeys()
        {
            try
            {
                // Serializes generation so two threads cannot both see missing files and write
                // different key pairs.
                lock (lockObject)
                {
                    if (string.IsNullOrEmpty(EncryptionDirectory))
                    {
                        throw new ArgumentException(Resources.EncryptionSupport.EncryptionDirectoryNotConfigured);
                    }
                    // Returns only when both files exist; if only one exists, the written files
                    // are made to match as one pair.
                    if (PrivateKeyExists && PublicKeyExists)
                    {
                        OnStatusChange(Resources.EncryptionSupport.EncryptionKeysExist);
                        return;
                    }
                    OnStatusChange(Resources.EncryptionSupport.GenerateEncryptionKeys);

                    // Generate the keys
                    Directory.CreateDirectory(EncryptionDirectory);
                    CspParameters parameters = new CspParameters();
                    // The machine key store lets the provider work without a loaded user profile,
                    // such as under an application pool identity.
                    parameters.Flags = CspProviderFlags.UseMachineKeyStore;
                    RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048, parameters);
                    bool privateKeyExisted = PrivateKeyExists;
                    if (privateKeyExisted)
                    {
                        // The public key is derived from the existing private key so the pair matches.
                        rsa.FromXmlString(File.ReadAllText(PrivateKeyPath));
                    }
                    
                    // When the private key is written here, the public key is rewritten from the
                    // same pair.
                    if (!File.Exists(PrivateKeyPath))
                    {
                        OnStatusChange(string.Format(Resources.EncryptionSupport.GeneratingPrivateKey, PrivateKeyPath));
                        using(StreamWriter sw = new StreamWriter(PrivateKeyPath))
                        {
                            // true includes the private parameters in the XML; false, below,
                            // writes the public parts only.
                            sw.Write(rsa.ToXmlString(true));
                        }
                    }
                    if (!File.Exists(PublicKeyPath) || !privateKeyExisted)
                    {
                        OnStatusChange(string.Format(Resources.EncryptionSupport.GeneratingPublicKey, PublicKeyPath));
                        using (StreamWriter sw = new StreamWriter(PublicKeyPath))
                        {
                            sw.Write(rsa.ToXmlString(false));
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The same message is both reported to listeners and carried by the thrown
                // exception.
                OnStatusChange(string.Format(Resources.EncryptionSupport.ErrorGeneratingKeys, ex.Message));
                throw new EncryptionSupportException(string.Format(Resources.EncryptionSupport.ErrorGeneratingKeys, ex.Message), ex);
            }
        }


        /// <summary>
        /// Gets the default public key as an XML string.  The default value is loaded from
        /// <see cref="PublicKeyPath"/>
        /// </summary>
        public static string PublicKey
        {
            get
            {
                // An empty value triggers a load, so the key is read lazily on first use and again
                // after ClearKeys.
                if (string.IsNullOrEmpty(_PublicKey))
                {
                    LoadPublicKey();
                }
                return _PublicKey;
            }
            set
            {
                _PublicKey = value;
            }
        }
        private static string _PublicKey = string.Empty;

        /// <summary>
        /// Loads the public key from <see cref="PublicKeyPath"/>.  If keys don't exist, calls
        /// <see cref="GenerateKeys"/>
        /// </summary>
        private static void LoadPublicKey()
        {
            try
            {
                // Generation runs first so a missing key pair is created before the read; when
                // both files exist it only reports status.
                GenerateKeys();
                OnStatusChange(Resources.EncryptionSupport.LoadingPublicKey);
                PublicKey = File.ReadAllText(PublicKeyPath);
            }
            catch (Exception ex)
            {
                OnStatusChange(string.Format(Resources.EncryptionSupport.ErrorLoadingPublicKey, ex.Message));
                throw new EncryptionSupportException(string.Format(Resources.EncryptionSupport.ErrorLoadingPublicKey, ex.Message), ex);
            }
        }

        /// <summary>
        /// Gets the private key as an XML string.  The default value is loaded from
        /// <see cref="PrivateKeyPath"/>
        /// </summary>
        public static string PrivateKey
        {
            get
            {
                if (string.IsNullOrEmpty(_PrivateKey))
                {
                    LoadPrivateKey();
                }
                return _PrivateKey;
            }
            set
            {
                _PrivateKey = value;
            }
        }
        private static string _PrivateKey = string.Empty;

        /// <summary>
        /// Loads <see cref="PrivateKey"/> from <see cref="PrivateKeyPath"/>.  If keys don't exist, calls
        /// <see cref="GenerateKeys"/>
        /// </summary>
        private static void LoadPrivateKey()
        {
            try
            {
                GenerateKeys();
                OnStatusChange(Resources.EncryptionSupport.LoadingPrivateKey);
                PrivateKey = File.ReadAllText(PrivateKeyPath);
            }
            catch (Exception ex)
            {
                // Unlike the public-key path, this reports the full exception text rather than
                // only its message.
                OnStatusChange(ex.ToString());
                throw new EncryptionSupportException(string.Format(Resources.EncryptionSupport.ErrorLoadingPrivateKey, ex.Message), ex);
            }
        }

        /// <summary>
        /// Encrypts a string using the default <see cref="PublicKey"/>
        /// </summary>
        public static string Encrypt(string value)
        {
            return Encrypt(value, PublicKey);
        }

        /// <summary>
        /// Encrypts a string using the provided public key <see cref="PublicKey"/>
        /// </summary>
        public static string Encrypt(string value, string publicKey)
        {
            try
            {
                // A null value throws here and leaves as EncryptionSupportException.
                byte[] plainText = Encoding.UTF8.GetBytes(value);
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))
                {
                    rsa.FromXmlString(publicKey);
                    // PKCS#1 v1.5 padding (false) with a 2048-bit key limits the plaintext to 245
                    // bytes of UTF-8; longer input fails.
                    return Convert.ToBase64String(rsa.Encrypt(plainText, false));
                }
            }
            catch (Exception ex)
            {
                throw new EncryptionSupportException(string.Format(Resources.EncryptionSupport.ErrorEncryptingString, ex.Message), ex);
            }
        }

        /// <summary>
        /// Decrypts a string using the default <see cref="PrivateKey"/> 
        /// </summary>
        public static string Decrypt(string encryptedValue)
        {
            return Decrypt(encryptedValue, PrivateKey);
        }

        /// <summary>
        /// Decrypts a string using the provided <paramref name="privateKey"/>
        /// </summary>
        public static string Decrypt(string encryptedValue, string privateKey)
        {
            try
            {
                // Empty or null cipher text decrypts to an empty string rather than raising an
                // error.
                if (string.IsNullOrEmpty(encryptedValue))
                {
                    return string.Empty;
                }
                byte[] cipherText = Convert.FromBase64String(encryptedValue);
                // This sets a process-wide static flag, which affects every
                // RSACryptoServiceProvider created afterward.
                RSACryptoServiceProvider.UseMachineKeyStore = true;
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))
                {
                    rsa.FromXmlString(privateKey);
                    // The padding must match Encrypt, which also passes false.
                    byte[] plainText = rsa.Decrypt(cipherText, false);
                    return Encoding.UTF8.GetString(plainText);
                }
            }
            catch (Exception ex)
            {
                throw new EncryptionSupportException(string.Format(Resources.EncryptionSupport.ErrorDecryptingString, ex.Message), ex);
            }
        }

        /// <summary>
        /// Encrypts a string using the provided symmetric encryption key (typically 32 bytes)
        /// <see cref="AesCryptoServiceProvider.LegalKeySizes"/>
        /// </summary>
        public static string EncryptSymmetric(string plainTextValue, byte[] key, byte[] iv)
        {
            try
            {
                // The null checks throw inside the try, so they surface wrapped in
                // EncryptionSupportException like any other failure.
                if (key == null)
                {
                    throw new ArgumentException(Resources.EncryptionSupport.KeyNotSpecifiedException);
                }
                if (iv == null)
                {
                    throw new ArgumentException(Resources.EncryptionSupport.InitializationVectorNotSpecifiedException);
                }
                
                using (Aes aes = Aes.Create())
                {
                    // Key length must be 16, 24 or 32 bytes and the IV 16 bytes; other sizes throw
                    // when assigned.
                    aes.Key = key;
                    aes.IV = iv;
                    ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                    byte[] bytes = Encoding.UTF8.GetBytes(plainTextValue);
                    byte[] encrypted;
                    using(MemoryStream ms = new MemoryStream())
                    {
                        // Disposing the CryptoStream flushes the final padded block, so
                        // ms.ToArray() must come after this using block ends.
                        using(CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                        {
                            cs.Write(bytes, 0, bytes.Length);
                        }
                        encrypted = ms.ToArray();
                    }
                    return Convert.ToBase64String(encrypted);
                }
            }
            catch (Exception ex)
            {
                throw new EncryptionSupportException(string.Format(Resources.EncryptionSupport.EncryptSymmetricException, ex.Message), ex);
            }
        }

        /// <summary>
        /// Decrypts a string using the provided symmetric encryption key (typically 32 bytes)
        /// <see cref="AesCryptoServiceProvider.LegalKeySizes"/>
        /// </summary>
        public static string DecryptSymmetric(string encryptedValue, byte[] key, byte[] iv)
        {
            try
            {
                if (key == null)
                {
                    throw new ArgumentException(Resources.EncryptionSupport.KeyNotSpecifiedException);
                }
                if (iv == null)
                {
                    throw new ArgumentException(Resources.EncryptionSupport.InitializationVectorNotSpecifiedException);
                }

                using (Aes aes = Aes.Create())
                {
                    aes.Key = key;
                    aes.IV = iv;
                    ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                    byte[] decrypted;
                    using(MemoryStream ms = new MemoryStream(Convert.FromBase64String(encryptedValue)))
                    {
                        using(CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                        {
                            using(MemoryStream output = new MemoryStream())
                            {
                                // A wrong key or corrupted data usually shows up here as a padding
                                // error when the last block is read.
                                cs.CopyTo(output);
                                decrypted = output.ToArray();
                            }
                        }
                    }
                    return Encoding.UTF8.GetString(decrypted);
                }
            }
            catch (Exception ex)
            {
                throw new EncryptionSupportException(string.Format(Resources.EncryptionSupport.DecryptSymmetricException, ex.Message), ex);
            }
        }

        /// <summary>
        /// Event fired when key generation is taking place
        /// </summary>
        public static event EncryptionStatusEventHandler StatusChange;
        private static void OnStatusChange(string status)
        {
            DiagnosticsSupport.Log(status);
            // Logging always happens, even when nobody subscribes to the event.
            if (StatusChange == null) return;
            StatusChange(status);
        }
    }
}
