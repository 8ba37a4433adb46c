/*
 * Keeps an RSA key pair as XML text files in one directory and uses it to turn strings into Base64
 * ciphertext and back. The PublicKey and PrivateKey getters load their file on first use. Before
 * reading, they call GenerateKeys, so missing files are created first. Loaded keys stay cached in
 * static fields shared by the whole process until ClearKeys empties them. Status messages are
 * logged and raised through OnStatusChange, and failures come back as EncryptionException wrapping
 * the original exception.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using EncryptionSupportResources = CALSANEX.XIA.Support.Resources.EncryptionSupport;

namespace CALSANEX.XIA.Support;

public static class EncryptionSupport {
    public static string EncryptionDirectory {
        get {
            // A null or empty value, including one assigned through the setter, is replaced on the
            // next read. Under ASP.NET the default is App_Data/Encryption under the web
            // application; otherwise it is an Encryption folder beside this assembly's file. The
            // result is then cached.
            if (string.IsNullOrEmpty(_EncryptionDirectory)) {
                // Try to use the look inside the ASP.NET hosting environment
                if (System.Web.Hosting.HostingEnvironment.IsHosted) {
                    _EncryptionDirectory = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Encryption");
                } else {
                    _EncryptionDirectory = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Encryption");
                }
            }

            return _EncryptionDirectory;
        }

        set => _EncryptionDirectory = value;
    }

    public static string PrivateKeyPath => $"{EncryptionDirectory}\\priv.key";

    public static string PublicKeyPath => $"{EncryptionDirectory}\\pub.key";

    public static bool PrivateKeyExists => File.Exists(PrivateKeyPath);

    public static bool PublicKeyExists => File.Exists(PublicKeyPath);

    public static void ClearKeys() {
        // Returns early, with no status message, when neither key is cached. Emptying the fields
        // makes the next PublicKey or PrivateKey read go back to disk through the Load methods.
        if (string.IsNullOrEmpty(_PrivateKey) && string.IsNullOrEmpty(_PublicKey)) {
            return;
        }

        OnStatusChange(EncryptionSupportResources.ClearKeys);

        PrivateKey = string.Empty;
        PublicKey = string.Empty;
    }

    /// <summary>
    /// Removes only the files, not the cached key strings, so the getters keep returning the old
    /// keys until ClearKeys empties them. A failure in either delete surfaces as one
    /// EncryptionException.
    /// </summary>
    public static void DeleteKeys() {
        try {
            if (File.Exists(PrivateKeyPath)) {
                OnStatusChange(string.Format(EncryptionSupportResources.DeletePrivateKey, PrivateKeyPath));

                File.Delete(PrivateKeyPath);
            }

            if (File.Exists(PublicKeyPath)) {
                OnStatusChange(string.Format(EncryptionSupportResources.DeletePublicKey, PublicKeyPath));

                File.Delete(PublicKeyPath);
            }
        } catch (Exception ex) {
            throw new EncryptionException(string.Format(EncryptionSupportResources.ErrorDeletingKeys, ex.Message), ex);
        }
    }

    /// <summary>
    /// Does nothing when both files exist. If only the private key file exists, the public key is
    /// written from it; if only the public key file exists, a new pair replaces it.
    /// </summary>
    public static void GenerateKeys() {
        try {
            // Serialises key generation across threads in this process, so two first reads of the
            // keys cannot both write fresh files; the second caller finds both files and returns.
            lock (lockObject) {
                if (string.IsNullOrEmpty(EncryptionDirectory)) {
                    throw new ArgumentException(EncryptionSupportResources.EncryptionDirectoryNotConfigured);
                }

                if (PrivateKeyExists && PublicKeyExists) {
                    OnStatusChange(EncryptionSupportResources.EncryptionKeysExist);

                    return;
                }

                OnStatusChange(EncryptionSupportResources.GenerateEncryptionKeys);

                Directory.CreateDirectory(EncryptionDirectory);

                var cspParameters = new CspParameters();
                cspParameters.Flags = CspProviderFlags.UseMachineKeyStore;

                // Supplies a new random 2048-bit pair unless a saved private key is imported into
                // it below.
                var rsaProvider = new RSACryptoServiceProvider(2048, cspParameters);

                // Captured before anything is written, because the private key file written just
                // below would otherwise make the public-key check treat the pair as already saved.
                var privateKeyExisted = File.Exists(PrivateKeyPath);

                if (privateKeyExisted) {
                    rsaProvider.FromXmlString(File.ReadAllText(PrivateKeyPath));
                }

                if (!privateKeyExisted) {
                    OnStatusChange(string.Format(EncryptionSupportResources.GeneratingPrivateKey, PrivateKeyPath));

                    using (var writer = new StreamWriter(PrivateKeyPath)) {
                        writer.Write(rsaProvider.ToXmlString(true));
                    }
                }

                // The public key is rewritten whenever a new private key was just made, even over
                // an existing public key file, so after this step both files belong to one pair.
                if (!File.Exists(PublicKeyPath) || !privateKeyExisted) {
                    OnStatusChange(string.Format(EncryptionSupportResources.GeneratingPublicKey, PublicKeyPath));

                    using (var writer = new StreamWriter(PublicKeyPath)) {
                        writer.Write(rsaProvider.ToXmlString(false));
                    }
                }
            }
        } catch (Exception ex) {
            OnStatusChange(string.Format(EncryptionSupportResources.ErrorGeneratingKeys, ex.Message));
            throw new EncryptionException(string.Format(EncryptionSupportResources.ErrorGeneratingKeys, ex.Message), ex);
        }
    }

    public static string PublicKey {
        get {
            if (string.IsNullOrEmpty(_PublicKey)) {
                LoadPublicKey();
            }

            return _PublicKey;
        }

        set => _PublicKey = value;
    }

    private static void LoadPublicKey() {
        try {
            // A failure here, including one already wrapped by GenerateKeys, is reported and
            // wrapped again, so callers may see an EncryptionException nested inside another.
            GenerateKeys();

            OnStatusChange(EncryptionSupportResources.LoadingPublicKey);

            PublicKey = File.ReadAllText(PublicKeyPath);
        } catch (Exception ex) {
            OnStatusChange(string.Format(EncryptionSupportResources.ErrorLoadingPublicKey, ex.Message));
            throw new EncryptionException(string.Format(EncryptionSupportResources.ErrorLoadingPublicKey, ex.Message), ex);
        }
    }

    public static string PrivateKey {
        get {
            if (string.IsNullOrEmpty(_PrivateKey)) {
                LoadPrivateKey();
            }

            return _PrivateKey;
        }

        set => _PrivateKey = value;
    }

    private static void LoadPrivateKey() {
        try {
            GenerateKeys();

            OnStatusChange(EncryptionSupportResources.LoadingPrivateKey);

            PrivateKey = File.ReadAllText(PrivateKeyPath);
        } catch (Exception ex) {
            // Reports the full exception text with its stack trace, where LoadPublicKey reports
            // only the message.
            OnStatusChange(ex.ToString());
            throw new EncryptionException(string.Format(EncryptionSupportResources.ErrorLoadingPrivateKey, ex.Message), ex);
        }
    }

    public static string Encrypt(string value) => Encrypt(value, PublicKey);

    public static string Encrypt(string value, string publicKey) {
        try {
            var data = Encoding.UTF8.GetBytes(value);

            using (var rsaProvider = new RSACryptoServiceProvider(2048)) {
                rsaProvider.FromXmlString(publicKey);

                // The false argument selects PKCS#1 v1.5 padding rather than OAEP. With a 2048-bit
                // key that allows at most 245 bytes of UTF-8 input per call, and longer values
                // come back as EncryptionException. The padding is random, so equal inputs give
                // different output.
                return Convert.ToBase64String(rsaProvider.Encrypt(data, false));
            }
        } catch (Exception ex) {
            throw new EncryptionException(string.Format(EncryptionSupportResources.ErrorEncryptingString, ex.Message), ex);
        }
    }

    public static string Decrypt(string encryptedValue) => Decrypt(encryptedValue, PrivateKey);

    public static string Decrypt(string encryptedValue, string privateKey) {
        try {
            // The one-argument overload has already read PrivateKey before this check, and so may
            // have loaded or generated keys even for empty input.
            if (string.IsNullOrEmpty(encryptedValue)) {
                return string.Empty;
            }

            var data = Convert.FromBase64String(encryptedValue);

            // This static flag sets the default key store for every RSACryptoServiceProvider
            // created afterwards in the process, not only this one.
            RSACryptoServiceProvider.UseMachineKeyStore = true;

            using (var rsaProvider = new RSACryptoServiceProvider(2048)) {
                rsaProvider.FromXmlString(privateKey);

                // The padding flag must match the one Encrypt used. A wrong key or damaged data
                // throws here and becomes an EncryptionException.
                var decrypted = rsaProvider.Decrypt(data, false);

                return Encoding.UTF8.GetString(decrypted);
            }
        } catch (Exception ex) {
            throw new EncryptionException(string.Format(EncryptionSupportResources.ErrorDecryptingString, ex.Message), ex);
        }
    }

    public static event EncryptionStatusEventHandler StatusChange;

    private static void OnStatusChange(string status) {
        DiagnosticsSupport.Log(status);

        StatusChange?.Invoke(status);
    }

    #region Private Declarations

    private static string _EncryptionDirectory = string.Empty;

    private static readonly object lockObject = new();

    private static string _PublicKey = string.Empty;

    private static string _PrivateKey = string.Empty;

    #endregion
}
