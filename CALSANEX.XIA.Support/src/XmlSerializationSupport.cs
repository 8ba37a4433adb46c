namespace CALSANEX.XIA.Support
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// A collection of methods to assist with the serialization and de-serialization of objects to XML.
    /// </summary>
    public class XmlSerializationSupport
    {
        #region Constants
        /// <summary>
        /// A private key issued to XIA for digitally signing configuration files.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This key <b>MUST NOT</b> be changed without changes to all applications using this library.
        /// </para>
        /// <para>
        /// The value is the XML version of the RSA public-private keypair.
        /// </para>
        /// </remarks>
        private static string _PrivateKey = "YOUR_RSA_PRIVATE_KEY_XML";
        /// <summary>
        /// A public key issued to XIA for digitally signing configuration files.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This key <b>MUST NOT</b> be changed without changes to all applications using this library.
        /// </para>
        /// <para>
        /// The value is the XML version of the RSA public key.
        /// </para>
        /// </remarks>
        private static string _PublicKey = "<RSAKeyValue><Modulus>qj6NTe+MftFBVvGI/LMHK3PDp5yGzNGqv9zqlHV7z0OJ9T5fT9dRJ2gC4CurxPqOw+0P7+k3Va6QfioB9nLCu30IDmQZZVJAzDnD43gZTpUxvnWjO4VDCyzd7ZfPM3Vjr/9Pg+0CjX8DAMzTxOGvu/9qpd5y/W/Eh2p1NlqO/1s=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        #endregion Constants

        #region Members
        /// <summary>
        /// A flag indicating whether invalid XML characters are encoded.
        /// </summary>
        private static bool _EncodeInvalidXmlCharacters = false;

        /// <summary>
        /// A serializer built with a root override is not cached by the framework and generates a
        /// new assembly each time, so one is kept for each type and root name.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string>, XmlSerializer> _CustomRootSerializers = new ConcurrentDictionary<Tuple<Type, string>, XmlSerializer>();
        #endregion Members

        #region Methods
        /// <summary>
        /// Gets an indication whether invalid XML characters are encoded.
        /// </summary>
        /// <remarks>
        /// By default the XmlWriter is configured to throw exceptions when invalid XML characters are encoutnered.
        /// Setting this property to true turns off the character checking of the XmlWriter when
        /// serializing the instance to XML.
        /// </remarks>
        public static bool EncodeInvalidXmlCharacters
        {
            // The value is static, so it is shared by every caller in the application domain.
            get
            {
                // ToXml reads this value on each call.
                return _EncodeInvalidXmlCharacters;
            }

            set
            {
                // The change takes effect on the next serialization, and ToXml reads it without
                // synchronization.
                _EncodeInvalidXmlCharacters = value;
            }
        }

        /// <summary>
        /// Gets or sets the RSA reference security private key used to digitally sign XML.
        /// </summary>
        /// <value>The private key.</value>
        public static string PrivateKey
        {
            get
            {
                // This returns whatever signing key is currently set.
                return _PrivateKey;
            }

            set
            {
                // Setting this changes the default key for every later call that signs without
                // passing a key.
                _PrivateKey = value;
            }
        }

        /// <summary>
        /// Gets or sets the RSA reference security public key used to validate XML digital signatures.
        /// </summary>
        /// <value>The public key.</value>
        public static string PublicKey
        {
            get
            {
                // The default public key is used for validation.
                return _PublicKey;
            }

            set
            {
                // Setting this changes the default key for every later validation.
                _PublicKey = value;
            }
        }

        #region SaveXml
        /// <summary>
        /// Saves the XML serialized content of the specified value to the specified file.
        /// </summary>
        /// <param name="filename">The path to the file to save.</param>
        /// <param name="value">The object value to save.</param>
        public static void SaveXml(string filename, object value)
        {
            // Never sign an object during a save operation.
            XmlSerializationSupport.SaveXml(filename, value, false);
        }

        /// <summary>
        /// Saves the XML serialized content of the specified value to the specified file.
        /// </summary>
        /// <param name="filename">The path to the file to save.</param>
        /// <param name="value">The object value to save.</param>
        /// <param name="sign">A Boolean indicating whether the XML is to be digitally signed.</param>
        public static void SaveXml(string filename, object value, bool sign)
        {
            // Use the class default key.
            XmlSerializationSupport.SaveXml(filename, value, sign, XmlSerializationSupport.PrivateKey);
        }

        /// <summary>
        /// Saves the XML serialized content of the specified value to the specified file.
        /// </summary>
        /// <param name="filename">The path to the file to save.</param>
        /// <param name="value">The object value to save.</param>
        /// <param name="sign">A Boolean indicating whether the XML is to be digitally signed.</param>
        /// <param name="privateKey">The private key used to sign the XML.</param>
        public static void SaveXml(string filename, object value, bool sign, string privateKey)
        {
            // Don't omit the XML declaration.
            XmlSerializationSupport.SaveXml(filename, value, sign, privateKey, false);
        }

        /// <summary>
        /// Saves the XML serialized content of the specified value to the specified file.
        /// </summary>
        /// <param name="filename">The path to the file to save.</param>
        /// <param name="value">The object value to save.</param>
        /// <param name="sign">A Boolean indicating whether the XML is to be digitally signed.</param>
        /// <param name="privateKey">The private key used to sign the XML.</param>
        /// <param name="omitXmlDeclaration">Indicates whether to omit the XML declaration when saving to the file.</param>
        public static void SaveXml(string filename, object value, bool sign, string privateKey, bool omitXmlDeclaration)
        {
            // Serialize to a String...
            string xml = XmlSerializationSupport.ToXml(value, sign, privateKey, omitXmlDeclaration);

            // Save the Xml to the specified path...
            File.WriteAllText(filename, xml, System.Text.Encoding.UTF8);
        }
        #endregion SaveXml
        #region ToXml
        /// <summary>
        /// Serializes the specified object value to an XML string.
        /// </summary>
        /// <param name="value">The object value to serialize.</param>
        /// <returns>An Xml string.</returns>
        public static string ToXml(object value)
        {
            // Never sign an object while returning a string.
            return XmlSerializationSupport.ToXml(value, false);
        }

        /// <summary>
        /// Serializes the specified object value to an XML string.
        /// </summary>
        /// <param name="value">The object value to serialize.</param>
        /// <param name="sign">A Boolean indicating whether the XML string is to be digitally signed.</param>
        /// <returns>An Xml string.</returns>
        public static string ToXml(object value, bool sign)
        {
            // Use the class default key.
            return XmlSerializationSupport.ToXml(value, sign, XmlSerializationSupport.PrivateKey);
        }

        /// <summary>
        /// Serializes the specified object value to an XML string.
        /// </summary>
        /// <param name="value">The object value to serialize.</param>
        /// <param name="sign">A Boolean indicating whether the XML string is to be digitally signed.</param>
        /// <param name="privateKey">The private key used to sign the XML.</param>
        /// <returns>An Xml string.</returns>
        public static string ToXml(object value, bool sign, string privateKey)
        {
            // Omit the XML declaration.
            return XmlSerializationSupport.ToXml(value, sign, privateKey, true);
        }

        /// <summary>
        /// Serializes the specified object value to an XML string.
        /// </summary>
        /// <remarks>
        /// By default the XmlWriter is configured to throw exceptions when invalid XML characters are encoutnered.
        /// Setting the EncodeInvalidXmlCharacters property to true turns off that character checking.
        /// </remarks>
        /// <param name="value">The object value to serialize.</param>
        /// <param name="sign">A Boolean indicating whether the XML string is to be digitally signed.</param>
        /// <param name="privateKey">The private key used to sign the XML.</param>
        /// <param name="omitXmlDeclaration">Indicates whether to omit the XML declaration.</param>
        /// <returns>An Xml string.</returns>
        public static string ToXml(object value, bool sign, string privateKey, bool omitXmlDeclaration)
        {
            // Every failure, including a failed signature, comes back as
            // XmlSerializationSupportException.
            try
            {
                // We don't do nulls...
                if (value == null)
                {
                    // This is thrown inside the try, so it reaches the caller wrapped.
                    throw new ArgumentException(Resources.XmlSerializationSupport.ValueNullException);
                }

                // We're going to write to a String.
                var xml = String.Empty;

                // In order to get the Xml out we'll have to do it not from the string the XmlSerializer will create but by reading the serialized content back 
                // out using a StreamReader.
                using (MemoryStream stream = new MemoryStream())
                {
                    // The XML is written to a MemoryStream rather than a StringWriter so that the
                    // declaration reports UTF-8.
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Encoding = System.Text.Encoding.UTF8;
                    // Indented output is what gets signed, so the layout becomes part of what the
                    // signature covers.
                    settings.Indent = true;
                    // Entitizing newlines keeps line breaks inside values intact when the text is
                    // read back.
                    settings.NewLineHandling = NewLineHandling.Entitize;
                    // The declaration is omitted by default, because the three-argument ToXml
                    // passes true.
                    settings.OmitXmlDeclaration = omitXmlDeclaration;
                    // When encoding is on, character checking is switched off, so the writer lets
                    // characters through that are invalid in XML.
                    settings.CheckCharacters = !EncodeInvalidXmlCharacters;

                    // Registering an empty prefix and namespace stops the serializer from adding
                    // the xsi and xsd declarations.
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    // This pairs with the namespace collection above.
                    ns.Add(string.Empty, string.Empty);

                    // The writer must be disposed before the seek so that all buffered output is
                    // flushed into the stream.
                    using (XmlWriter writer = XmlWriter.Create(stream, settings))
                    {
                        // A serializer built from the runtime type covers derived instances passed
                        // as object.
                        XmlSerializer serializer = new XmlSerializer(value.GetType());
                        // Passing the namespace set here is what removes the default xmlns
                        // attributes.
                        serializer.Serialize(writer, value, ns);
                    }

                    // The stream is rewound so the reader starts at the first byte.
                    stream.Seek(0, SeekOrigin.Begin);

                    // StreamReader detects the UTF-8 byte order mark and strips it from the text.
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        // This reads the whole serialized document as text.
                        xml = reader.ReadToEnd();
                    }
                }

                // Signing happens after serialization, so the signature covers the final text.
                if (sign)
                {
                    // The signed result is re-emitted by XmlDocument, so its formatting can differ
                    // from the unsigned output.
                    xml = XmlSerializationSupport.SignXml(xml, privateKey);
                }

                // This returns the XML string, signed when requested.
                return xml;
            }
            catch (Exception ex)
            {
                throw new XmlSerializationSupportException(string.Format(Resources.XmlSerializationSupport.ToXmlException, ex.Message), ex);
            }
        }
        #endregion ToXml
        #region Signature Methodology
        /// <summary>
        /// This reads a file, signs it with the default private key, and writes it back in place as
        /// UTF-8.
        /// </summary>
        public static void SignFile(string path)
        {
            // Read the file...
            var content = File.ReadAllText(path);

            // Sign the content...
            content = SignXml(content);

            // Save it back to disk...
            File.WriteAllText(path, content, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// This signs with the current PrivateKey value.
        /// </summary>
        public static string SignXml(string xml)
        {
            // Sign the content with the class default private key...
            return XmlSerializationSupport.SignXml(xml, XmlSerializationSupport.PrivateKey);
        }
        #endregion Signature Methodology
        #region Signing Methodology
        /// <summary>
        /// Creates an enveloped XML signature over the whole document and adds it as the root's
        /// first child.
        /// </summary>
        public static string SignXml(string xml, string privateKey)
        {
            // Key and parse failures are wrapped as XmlSerializationSupportException.
            try
            {
                // A null or empty key fails before any RSA work starts.
                if (string.IsNullOrEmpty(privateKey))
                {
                    // This is thrown inside the try, so it is wrapped below.
                    throw new ArgumentException(Resources.XmlSerializationSupport.PrivateKeyNotSpecifiedException);
                }

                // Create an RSA signing key from the specified private key. The signer holds the
                // public/private key pair while the verifier only needs the public key.
                var rsaKey = new RSACryptoServiceProvider(2048);
                // The key XML must include the private parameters, or ComputeSignature fails.
                rsaKey.FromXmlString(privateKey);

                // Create an XmlDocument to work with...
                XmlDocument doc = new XmlDocument();

                // Ensure the whitespace doesn't mess up our ability to detect changes by canonicalization...
                doc.LoadXml(xml);
                // This is set after LoadXml, so it does not affect how whitespace was loaded for
                // the signature.
                doc.PreserveWhitespace = true;

                // Instantiate a signing object.
                SignedXml signedXml = new SignedXml(doc)
                {
                    // Assign the private key...
                    SigningKey = rsaKey
                };

                // Setup a reference for signing...
                Reference reference = new Reference();
                // An empty URI means the reference covers the whole document.
                reference.Uri = string.Empty;

                // Apply the signture transformation which Microsoft notes is mandatory...
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                // The enveloped transform leaves the Signature element out of the digest, so
                // inserting it later does not break the hash.
                reference.AddTransform(env);

                // Assign the reference to the signign context...
                signedXml.AddReference(reference);

                // Sign the document...
                signedXml.ComputeSignature();

                // Get the signiture node...
                var signatureElement = signedXml.GetXml();

                // Save the signature...
                doc.DocumentElement.PrependChild(doc.ImportNode(signatureElement, true));

                // OuterXml drops the XML declaration, so the signed text has none.
                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                throw new XmlSerializationSupportException(string.Format(Resources.XmlSerializationSupport.SignXmlException, ex.Message), ex);
            }
        }
        #endregion Signing Methodology
        #region SignatureValidation Methodology
        /// <summary>
        /// This validates with the current PublicKey value.
        /// </summary>
        public static void ValidateSignature(string path)
        {
            // Hand off to ValidateSignature with the class default key...
            XmlSerializationSupport.ValidateSignature(path, XmlSerializationSupport.PublicKey);
        }

        /// <summary>
        /// Throws if the file cannot be read, or if the signature is missing or invalid.
        /// </summary>
        public static void ValidateSignature(string path, string key)
        {
            // The file is read with encoding detection and then validated as text.
            var xml = File.ReadAllText(path);
            // Validation failures surface as SignatureValidationException and are not wrapped.
            XmlSerializationSupport.ValidateSignatureXml(xml, key);
        }


        /// <summary>
        /// The class default public key is used for validation.
        /// </summary>
        public static void ValidateSignatureXml(string xml)
        {
            // Hand off to ValidateSignature with the class default key.
            XmlSerializationSupport.ValidateSignatureXml(xml, XmlSerializationSupport.PublicKey);
        }

        /// <summary>
        /// Returns normally only when a Signature element exists and validates against the key;
        /// otherwise it throws.
        /// </summary>
        public static void ValidateSignatureXml(string xml, string key)
        {
            // Create a new RSA signing key.
            using (var rsaKey = new RSACryptoServiceProvider(2048))
            {
                // Load the key from XML.
                rsaKey.FromXmlString(key);

                // Create a new XML document for access to its methods.
                XmlDocument doc = new XmlDocument();

                // Ensure document whitespace doesn't mess up our ability to detect changes.
                doc.PreserveWhitespace = true;

                // Load the passed XML file into the document.
                doc.LoadXml(xml);

                // Create a new SignedXml object and pass it the XML document class.
                var signedXml = new SignedXml(doc);

                // Find the "Signature" node and create a new XmlNodeList object.
                var nodeList = doc.GetElementsByTagName("Signature");

                // A document with no Signature element is treated as a failure, not as unsigned
                // content to accept.
                if (nodeList.Count == 0)
                {
                    // SignatureValidationException tells a missing signature apart from a tampered
                    // one.
                    throw new SignatureValidationException(Resources.XmlSerializationSupport.SignatureNotFoundException);
                }

                // Load the signature node.
                signedXml.LoadXml((XmlElement)nodeList[0]);
                // Only the first Signature element in document order is checked.
                if (!signedXml.CheckSignature(rsaKey))
                {
                    // A false result means the content or the signature was changed after signing,
                    // or the wrong key was used.
                    throw new SignatureValidationException(Resources.XmlSerializationSupport.SignatureModifiedException);
                }
            }
        }
        #endregion SignatureValidation Methodology
        #region FromXml
        /// <summary>
        /// Deserializes an object from the specified xml of the specified type.
        /// </summary>
        /// <param name="xml">The serialized XML content.</param>
        /// <param name="type">The type of the object to deserialize.</param>
        /// <returns>An instance of type object.</returns>
        public static object FromXml(String xml, Type type)
        {
            // Don't try to confirm a signature no one knows about...
            return XmlSerializationSupport.FromXml(xml, type, false, String.Empty);
        }

        /// <summary>
        /// Deserializes an object from the specified xml of the specified type.
        /// </summary>
        /// <param name="xml">The serialized XML content.</param>
        /// <param name="type">The type of the object to deserialize.</param>
        /// <returns>An instance of type object.</returns>
        public static object FromXml(String xml, Type type, Boolean validateSignature)
        {
            // Hand off using the class public key.
            return XmlSerializationSupport.FromXml(xml, type, validateSignature, XmlSerializationSupport.PublicKey);
        }

        /// <summary>
        /// Deserializes an object from the specified xml of the specified type.
        /// </summary>
        /// <param name="xml">The serialized XML content.</param>
        /// <param name="type">The type of the object to deserialize.</param>
        /// <returns>An instance of type object.</returns>
        public static object FromXml(String xml, Type type, Boolean validateSignature, string key)
        {
            // No content means return a controlled default.
            if (string.IsNullOrEmpty(xml))
            {
                // Null or empty XML gives a new instance from the parameterless constructor, and
                // signature validation is skipped.
                return Activator.CreateInstance(type);
            }

            // Validation runs before deserialization, so a failed signature means no object is
            // built.
            if (validateSignature)
            {
                // Exceptions from this call are not wrapped.
                XmlSerializationSupport.ValidateSignatureXml(xml, key);
            }

            // Read the content through a StringReader for the XmlSerializer...
            using (var reader = new StringReader(xml))
            {
                // Load the "real" name from the XML document...
                var doc = new XmlDocument();
                // The XML is parsed a second time only to read the root element name.
                doc.LoadXml(xml);
                // This selects the document element, which always exists in parsed XML.
                var root = doc.SelectSingleNode("/*");

                // Perform a "Nominal match" comparison (ignore the namespace and compare the names)...
                var xmlRootName = XmlSerializationSupport.GetXmlRootName(type);
                // On a mismatch, the root name from the document is used in place of the type's
                // expected root.
                var customSerializerRequired = !StringSupport.Equals(xmlRootName, root.Name, false, false);

                // root.Name includes any prefix, so a prefixed root uses the qualified name.
                XmlRootAttribute attr = new XmlRootAttribute(root.Name);

                // A mismatch is logged as a warning and does not cause a failure.
                if (customSerializerRequired)
                {
                    // The warning records the type, the expected root and the root that was found.
                    DiagnosticsSupport.Log(string.Format(Resources.XmlSerializationSupport.XmlSerializerCustomSerializerRequiredWarning, type.Name, xmlRootName, root.Name));
                }

                // Deserialize the content using an XmlSerialzer and give it back
                // to the caller.
                return (customSerializerRequired ? _CustomRootSerializers.GetOrAdd(Tuple.Create(type, root.Name), serializerKey => new XmlSerializer(type, attr)) : new XmlSerializer(type)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Gets the name of the XML root node for the specified type. 
        /// </summary>
        /// <remarks>
        /// The type must be decorated with the XmlRootAttribute element with a valid value assigned to ElementName. If not
        /// the name of the type is returned.
        /// </remarks>
        /// <param name="type">The type on which to search for an associated XML root node.</param>
        /// <returns>A String.</returns>
        private static string GetXmlRootName(Type type)
        {
            // See if we can get the value from the type.
            var attribute = (XmlRootAttribute)Attribute.GetCustomAttribute(type, typeof(XmlRootAttribute));

            // The type name is the fallback, which matches XmlSerializer's own default root name.
            return attribute == null ? type.Name : attribute.ElementName;
        }
        #endregion FromXml
        #region LoadXml
        /// <summary>
        /// Loads the XML serialized content of the specified value from the specified file.
        /// </summary> 
        /// <param name="filePath">The path to the file to load.</param>
        /// <param name="type">The type of the object to load.</param>
        public static object LoadXml(string filePath, Type type)
        {
            // Don't try to validate a signature no one knows about...
            return XmlSerializationSupport.LoadXml(filePath, type, false);
        }

        /// <summary>
        /// Loads the XML serialized content of the specified value from the specified file.
        /// </summary> 
        /// <param name="filePath">The path to the file to load.</param>
        /// <param name="type">The type of the object to load.</param>
        /// <param name="validate">A Boolean indicating whether the digital signature is to be validated.</param>
        public static object LoadXml(string filePath, Type type, Boolean validate)
        {
            // Hand off using the class public key...
            return XmlSerializationSupport.LoadXml(filePath, type, validate, XmlSerializationSupport.PublicKey);
        }

        /// <summary>
        /// Loads the XML serialized content of the specified value from the specified file.
        /// </summary> 
        /// <param name="filePath">The path to the file to load.</param>
        /// <param name="type">The type of the object to load.</param>
        public static object LoadXml(string filePath, Type type, Boolean validateSignature, string key)
        {
            // Read, validation and deserialization failures all come back as
            // XmlSerializationSupportException.
            try
            {
                // The file encoding is detected from the byte order mark, with UTF-8 as the
                // default.
                string xml = File.ReadAllText(filePath);

                // The signature is checked once here, before deserialization.
                if (validateSignature)
                {
                    // A missing or changed signature stops the load here.
                    XmlSerializationSupport.ValidateSignatureXml(xml, key);
                }

                // The two-argument overload does not validate the signature again.
                return XmlSerializationSupport.FromXml(xml, type);
            }
            catch (Exception ex)
            {
                // The message carries the inner exception's message.
                throw new XmlSerializationSupportException(string.Format(Resources.XmlSerializationSupport.LoadXmlException, ex.Message), ex);
            }
        }
        #endregion LoadXml
        #endregion Methods
    }
}
