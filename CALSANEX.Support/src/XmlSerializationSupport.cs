using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Reflection;
using System.CodeDom;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;

namespace CALSANEX.Support 
{
    /// <summary>
    /// Provides a standardized model of serializing to / from Xml and common caching policies
    /// </summary>
    public static class XmlSerializationSupport 
    {

        #region "Properties"

        /// <summary>
        /// If true, the serializer encodes invalid xml characters.  This should be set to true if you're embedding
        /// the resulting xml string as the value of an xml element.  Defaults to false.
        /// </summary>
        public static Boolean EncodeInvalidXmlCharacters
        {
            get {
                return _EncodeInvalidXmlCharacters; 
            }
            set {
                _EncodeInvalidXmlCharacters = value; 
            }        
        }

        /// <summary>
        /// Gets or sets the <see cref="RSACryptoServiceProvider"/> private key to use as part of the cryptography needed for sigining xml
        /// </summary>
        public static System.String PrivateKey
        {
            get {
                return _PrivateKey;
            }
            set {
                _PrivateKey = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="RSACryptoServiceProvider"/> public key to use as part of the cryptography needed for validating xml
        /// </summary>
        public static System.String PublicKey
        {
            get {
                return _PublicKey;
            }
            set {
                _PublicKey = value;
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Saves a serializable object to an xml file
        /// </summary>
        /// <param name="filename">A <see cref="String"/> containing the name of the file in which to save the object to xml</param>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        public static void SaveXml(String filename, Object value)
        {
            SaveXml(filename, value, false);
        }

        /// <summary>
        /// Saves a serializable object to an xml file
        /// </summary>
        /// <param name="filename">A <see cref="String"/> containing the name of the file in which to save the object to xml</param>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        /// <param name="sign">A <see cref="Boolean"/> that indicates whether the xml stream resulting from serialization of the item should be signed</param>        
        public static void SaveXml(String filename, Object value, Boolean sign)
        {
            SaveXml(filename, value, sign, PrivateKey);
        }

        /// <summary>
        /// Saves a serializable object to an xml file
        /// </summary>
        /// <param name="filename">A <see cref="String"/> containing the name of the file in which to save the object to xml</param>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        /// <param name="sign">A <see cref="Boolean"/> that indicates whether the xml stream resulting from serialization of the item should be signed</param>
        /// <param name="privateKey">A <see cref="String"/> containing the the private key to use for signing the xml</param>
        public static void SaveXml(String filename, Object value, Boolean sign, String privateKey)
        {
            SaveXml(filename, value, sign, privateKey, false);
        }

        /// <summary>
        /// Saves a serializable object to an xml file
        /// </summary>
        /// <param name="filename">A <see cref="String"/> containing the name of the file in which to save the object to xml</param>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        /// <param name="sign">A <see cref="Boolean"/> that indicates whether the xml stream resulting from serialization of the item should be signed</param>
        /// <param name="privateKey">A <see cref="String"/> containing the the private key to use for signing the xml</param>
        /// <param name="omitXmlDeclaration">A <see cref="Boolean"/> that indicates whether the xml stream resulting from serialization of the item should omit the xml declaration</param>
        public static void SaveXml(String filename, Object value, Boolean sign, String privateKey, Boolean omitXmlDeclaration)
        {
            SaveXml(filename, value, sign, privateKey, omitXmlDeclaration, null);
        }

        /// <summary>
        /// Saves a serializable object to an xml file
        /// </summary>
        /// <param name="filename">A <see cref="String"/> containing the name of the file in which to save the object to xml</param>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        /// <param name="sign">A <see cref="Boolean"/> that indicates whether the xml stream resulting from serialization of the item should be signed</param>
        /// <param name="privateKey">A <see cref="String"/> containing the the private key to use for signing the xml</param>
        /// <param name="omitXmlDeclaration">A <see cref="Boolean"/> that indicates whether the xml stream resulting from serialization of the item should omit the xml declaration</param>
        /// <param name="namespaces">A <see cref="XmlSerializerNamespaces"/> that contains the namespaces and prefixes that the xml serializer should use</param>
        public static void SaveXml(String filename, Object value, Boolean sign, String privateKey, Boolean omitXmlDeclaration, XmlSerializerNamespaces namespaces)
        {
            String xml = ToXml(value, sign, privateKey, omitXmlDeclaration, namespaces);
            File.WriteAllText(filename, xml, Encoding.UTF8);
        }

        /// <summary>
        /// Gets the xml content from a serializable object
        /// </summary>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        public static String ToXml(Object value)
        {
            return ToXml(value, false);
        }

        /// <summary>
        /// Gets the xml content from a serializable object
        /// </summary>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        /// <param name="sign">A <see cref="Boolean"/> that indicates whether the resulting xml should be signed</param>
        public static String ToXml(Object value, Boolean sign)
        {
            return ToXml(value, sign, PrivateKey);
        }

        /// <summary>
        /// Gets the xml content from a serializable object
        /// </summary>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        /// <param name="sign">A <see cref="Boolean"/> that indicates whether the resulting xml should be signed</param>
        /// <param name="privateKey">A <see cref="String"/> containing the the private key to use for signing the xml</param>
        public static String ToXml(Object value, Boolean sign, String privateKey)
        {
            return ToXml(value, sign, privateKey, true);
        }

        /// <summary>
        /// Gets the xml content from a serializable object
        /// </summary>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        /// <param name="sign">A <see cref="Boolean"/> that indicates whether the resulting xml should be signed</param>
        /// <param name="privateKey">A <see cref="String"/> containing the the private key to use for signing the xml</param>
        /// <param name="omitXmlDeclaration">A <see cref="Boolean"/> that indicates whether the xml stream resulting from serialization of the item should omit the xml declaration</param>
        public static String ToXml(Object value, Boolean sign, String privateKey, Boolean omitXmlDeclaration)
        {
            return ToXml(value, sign, privateKey, omitXmlDeclaration, null);
        }

        /// <summary>
        /// Gets the xml content from a serializable object
        /// </summary>
        /// <param name="value">A <see cref="Object"/> containing the object to save to xml</param>
        /// <param name="sign">A <see cref="Boolean"/> that indicates whether the resulting xml should be signed</param>
        /// <param name="privateKey">A <see cref="String"/> containing the the private key to use for signing the xml</param>
        /// <param name="omitXmlDeclaration">A <see cref="Boolean"/> that indicates whether the xml stream resulting from serialization of the item should omit the xml declaration</param>
        /// <param name="namespaces">A <see cref="XmlSerializerNamespaces"/> that contains the namespaces and prefixes that the xml serializer should use</param>
        public static String ToXml(Object value, Boolean sign, String privateKey, Boolean omitXmlDeclaration, XmlSerializerNamespaces namespaces)
        {
            try
            {
                if (value == null)
                {
                    throw new ArgumentException(Resources.XmlSerializationSupport.ValueNullException);
                }

                String xml = String.Empty;

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Encoding = Encoding.UTF8;
                    settings.Indent = true;
                    // Entitizing newlines keeps line breaks inside values intact when the text is
                    // read back.
                    settings.NewLineHandling = NewLineHandling.Entitize;
                    settings.OmitXmlDeclaration = omitXmlDeclaration;
                    // When invalid XML characters are to be allowed, character checking is turned
                    // off so the writer passes them through instead of throwing.
                    settings.CheckCharacters = !EncodeInvalidXmlCharacters;

                    if (namespaces == null)
                    {
                        namespaces = new XmlSerializerNamespaces();
                    }

                    // An empty-prefix, empty-namespace entry stops the serializer from adding the
                    // default xsi and xsd declarations to the root.
                    if (namespaces.Count == 0)
                    {
                        // A caller-supplied empty namespaces object is changed in place by this
                        // line.
                        namespaces.Add(String.Empty, String.Empty); // we remove the namespaces and remove the xsi and xsd
                    }

                    using (XmlWriter writer = XmlWriter.Create(stream, settings))
                    {
                        XmlSerializer serializer = new XmlSerializer(value.GetType());
                        serializer.Serialize(writer, value, namespaces);
                    }

                    // Reset the stream for reading purposes
                    stream.Seek(0, SeekOrigin.Begin);
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        xml = reader.ReadToEnd();
                    }
                }

                // Signing happens after serialization, on the finished text, so the signature
                // covers exactly what is returned.
                if (sign)
                {
                    xml = SignXml(xml, privateKey);
                }
                return xml;
            }
            catch (Exception ex)
            {
                throw new XmlSerializationSupportException(String.Format(Resources.XmlSerializationSupport.ToXmlException, ex.Message), ex);
            }
        }

        /// <summary>
        /// Signs a file with a signature using a given private key
        /// </summary>
        /// <param name="path">A <see cref="String"/> containing the path of the file to validate</param>
        public static void SignFile(String path)
        {
            String xml = File.ReadAllText(path);
            xml = SignXml(xml);
            File.WriteAllText(path, xml, Encoding.UTF8);
        }

        /// <summary>
        /// Signs an xml with a signature using the the private key
        /// </summary>
        /// <param name="xml">A <see cref="Object"/> containing the xml to sign</param>
        public static String SignXml(String xml)
        {
            return SignXml(xml, PrivateKey);
        }


        /// <summary>
        /// Signs an xml with a signature using a given private key
        /// </summary>
        /// <param name="xml">A <see cref="Object"/> containing the xml to sign</param>
        /// <param name="privateKey">A <see cref="String"/> containing the the private key to use for signing the xml</param>
        public static String SignXml(String xml, String privateKey)
        {
            try
            {
                if (String.IsNullOrEmpty(privateKey))
                {
                    throw new ArgumentException(Resources.XmlSerializationSupport.PrivateKeyNotSpecifiedException);
                }

                // The key size passed to the constructor is replaced by whatever key FromXmlString
                // loads.
                RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(2048);
                rsaKey.FromXmlString(privateKey);
                
                XmlDocument doc = new XmlDocument();
                // PreserveWhitespace is set after LoadXml, so insignificant whitespace from the
                // input has already been dropped when the signature is computed.
                doc.LoadXml(xml);
                doc.PreserveWhitespace = true;
                SignedXml signedXml = new SignedXml(doc);
                signedXml.SigningKey = rsaKey;

                Reference reference = new Reference();
                // An empty reference URI signs the whole document, and the enveloped transform
                // leaves the Signature element itself out of the digest.
                reference.Uri = String.Empty;

                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                reference.AddTransform(env);

                signedXml.AddReference(reference);
 
                signedXml.ComputeSignature();

                XmlElement xmlDigitalSignature = signedXml.GetXml();
                // The Signature element is placed as the first child of the document element;
                // validation requires it to be a direct child there.
                doc.DocumentElement.PrependChild(doc.ImportNode(xmlDigitalSignature, true));

                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                throw new XmlSerializationSupportException(String.Format(Resources.XmlSerializationSupport.SignXmlException, ex.Message), ex);
            }
        }

        /// <summary>
        /// Validates the signature of some xml
        /// </summary>
        /// <param name="path">A <see cref="String"/> containing the path of the file to validate</param>
        public static void ValidateSignature(String path)
        {
            ValidateSignature(path, PublicKey);
        }

        /// <summary>
        /// Validates the signature of some xml with a signature using a given public key
        /// </summary>
        /// <param name="path">A <see cref="String"/> containing the path of the file to validate</param>
        /// <param name="key">A <see cref="String"/> containing the the public key to use for validating the signature of the xml</param>
        public static void ValidateSignature(String path, String key)
        {
            ValidateSignatureXml(File.ReadAllText(path), key);
        }

        /// <summary>
        /// Validates the signature of some xml
        /// </summary>
        /// <param name="xml">A <see cref="String"/> containing the xml to validate</param>
        public static void ValidateSignatureXml(String xml)
        {
            ValidateSignatureXml(xml, PublicKey);
        }

        /// <summary>
        /// Validates the signature of some xml with a signature using a given public key
        /// </summary>
        /// <param name="xml">A <see cref="String"/> containing the xml to validate</param>
        /// <param name="key">A <see cref="String"/> containing the the public key to use for validating the signature of the xml</param>
        public static void ValidateSignatureXml(String xml, String key)
        {
            using (RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(2048))
            {
                rsaKey.FromXmlString(key);

                XmlDocument doc = new XmlDocument();
                // Whitespace must be preserved before loading so that the digest is computed over
                // the same text that was signed.
                doc.PreserveWhitespace = true;
                doc.LoadXml(xml);

                SignedXml signedXml = new SignedXml(doc);

                XmlNodeList nodeList = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
                if (nodeList.Count == 0)
                {
                    throw new SignatureValidationException(Resources.XmlSerializationSupport.SignatureNotFoundException);
                }
                // Only the first Signature element in document order is checked.
                XmlElement signatureElement = (XmlElement)nodeList[0];

                // the signature must be enveloped directly in the document element
                if (doc.DocumentElement == null || signatureElement.ParentNode != doc.DocumentElement)
                {
                    throw new SignatureValidationException(Resources.XmlSerializationSupport.SignatureModifiedException);
                }
                signedXml.LoadXml(signatureElement);

                // every reference must cover the whole document
                if (signedXml.SignedInfo.References.Count == 0)
                {
                    throw new SignatureValidationException(Resources.XmlSerializationSupport.SignatureModifiedException);
                }
                foreach (Reference reference in signedXml.SignedInfo.References)
                {
                    // Any reference with a URI covers only part of the document, so only
                    // whole-document references are accepted.
                    if (!String.IsNullOrEmpty(reference.Uri))
                    {
                        throw new SignatureValidationException(Resources.XmlSerializationSupport.SignatureModifiedException);
                    }
                }

                // The signature is checked with the supplied public key only, never with a key
                // embedded in the document.
                if (!signedXml.CheckSignature(rsaKey))
                {
                    throw new SignatureValidationException(Resources.XmlSerializationSupport.SignatureModifiedException);
                }
            }
        }

        /// <summary>
        /// Gets an object instance from an xml stream
        /// </summary>
        /// <param name="xml">A <see cref="String"/> containing the xml to deserialize into an object instance</param>
        /// <param name="type">A <see cref="Type"/> containing the type that represents the object instance to serialize</param>
        public static Object FromXml(String xml, Type type)
        {
            return FromXml(xml, type, false, String.Empty);
        }

        /// <summary>
        /// Gets an object instance from an xml stream
        /// </summary>
        /// <param name="xml">A <see cref="String"/> containing the xml to deserialize into an object instance</param>
        /// <param name="type">A <see cref="Type"/> containing the type that represents the object instance to serialize</param>
        /// <param name="validateSignature">A <see cref="Boolean"/> indicating whether an xml signature should be validated before the xml is serialized to an object instance</param>
        public static Object FromXml(String xml, Type type, Boolean validateSignature)
        {
            return FromXml(xml, type, validateSignature, PublicKey);
        }

        /// <summary>
        /// Gets an object instance from an xml stream
        /// </summary>
        /// <param name="xml">A <see cref="String"/> containing the xml to deserialize into an object instance</param>
        /// <param name="type">A <see cref="Type"/> containing the type that represents the object instance to serialize</param>
        /// <param name="validateSignature">A <see cref="Boolean"/> indicating whether an xml signature should be validated before the xml is serialized to an object instance</param>
        /// <param name="key">A <see cref="String"/> containing the the public key to use for validating the signature of the xml</param>
        public static Object FromXml(String xml, Type type, Boolean validateSignature, String key)
        {
            // A null or empty string yields a new instance of the type through its parameterless
            // constructor, without signature validation.
            if (String.IsNullOrEmpty(xml))
            {
                return Activator.CreateInstance(type);
            }

            if (validateSignature)
            {
                // Validation throws on failure, so deserialization only runs for xml whose
                // signature passed.
                ValidateSignatureXml(xml, key);
            }

            using (StringReader stringReader = new StringReader(xml))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                XmlNode root = doc.SelectSingleNode("/*");

                // get the xml root name of the expected type to serialize
                String expectedRootName = GetXmlRootName(type);

                // validate the root element of the xml to serialize and the xml root name of the expected type.
                // if the two values do not match use a xml serializer that overrides the root element name of the xml to serialize 
                // to match the expected xml root name.  this is done in the hopes of avoiding serialization errors of class types that
                // could be used in other xml types but the xml serializer expects a specific root name based on the xml value.
                Boolean isCustomRootName = !StringSupport.Equals(expectedRootName, root.Name, false, false);

                // Built from the document's actual root name and used only when that name differs
                // from the expected one.
                XmlRootAttribute expectedRoot = new XmlRootAttribute(root.Name);

                if (isCustomRootName)
                {
                    DiagnosticsSupport.Log(String.Format(Resources.XmlSerializationSupport.XmlSerializerCustomSerializerRequiredWarning, type.Name, expectedRootName, root.Name));
                }

                // The string reader is read from its start, independent of the XmlDocument loaded
                // above from the same string.
                return (isCustomRootName ? _CustomRootSerializers.GetOrAdd(Tuple.Create(type, root.Name), serializerKey => new XmlSerializer(type, expectedRoot)) : new XmlSerializer(type)).Deserialize(stringReader);
            }
        }

        /// <summary>
        /// Gets the name of the xml root of the xml assigned to a type
        /// </summary>
        /// <param name="type">A <see cref="Type"/> containing the type which stores the xml contents</param>
        private static String GetXmlRootName(Type type)
        {
            XmlRootAttribute xmlRoot = (System.Xml.Serialization.XmlRootAttribute)Attribute.GetCustomAttribute(type, typeof(System.Xml.Serialization.XmlRootAttribute));
            if (xmlRoot == null)
            {
                // Without an XmlRoot attribute the serializer uses the type name as root element
                // name.
                return type.Name;
            }

            return xmlRoot.ElementName;
        }

        /// <summary>
        /// Load an object from an xml file
        /// </summary>
        /// <param name="filePath">A <see cref="String"/> containing the path of the xml file to load</param>
        /// <param name="type">A <see cref="Type"/> containing the type to load the xml file contents as</param>
        public static Object LoadXml(String filePath, Type type)
        {
            return LoadXml(filePath, type, false);
        }

        /// <summary>
        /// Load an object from an xml file
        /// </summary>
        /// <param name="filePath">A <see cref="String"/> containing the path of the xml file to load</param>
        /// <param name="type">A <see cref="Type"/> containing the type to load the xml file contents as</param>
        /// <param name="validate">A <see cref="Boolean"/> indicating whether an xml signature should be validated before the xml is serialized to an object instance</param>
        public static Object LoadXml(String filePath, Type type, Boolean validate)
        {
            return LoadXml(filePath, type, validate, PublicKey);
        }

        /// <summary>
        /// Load an object from an xml file
        /// </summary>
        /// <param name="filePath">A <see cref="String"/> containing the path of the xml file to load</param>
        /// <param name="type">A <see cref="Type"/> containing the type to load the xml file contents as</param>
        /// <param name="validateSignature">A <see cref="Boolean"/> indicating whether an xml signature should be validated before the xml is serialized to an object instance</param>
        /// <param name="key">A <see cref="String"/> containing the the public key to use for validating the signature of the xml</param>
        public static Object LoadXml(String filePath, Type type, Boolean validateSignature, String key)
        {
            try
            { 
                String xml = File.ReadAllText(filePath);
                
                if (validateSignature)
                {
                    ValidateSignatureXml(xml, key);
                }

                // Validation has already been done above if requested, so FromXml is called
                // without repeating it; any failure is wrapped in an
                // XmlSerializationSupportException.
                return FromXml(xml, type);
            }
            catch (Exception ex)
            {
                throw new XmlSerializationSupportException(String.Format(Resources.XmlSerializationSupport.LoadXmlException, ex.Message), ex);
            }
        }
        
        #endregion

        /// <summary>
        /// Static settings are shared by every caller in the process, and the overloads without a
        /// key parameter read them at call time.
        /// </summary>
        private static Boolean _EncodeInvalidXmlCharacters = false;

        /// <summary>
        /// A serializer built with a root override is not cached by the framework and generates a
        /// new assembly each time, so one is kept for each type and root name.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, String>, XmlSerializer> _CustomRootSerializers = new ConcurrentDictionary<Tuple<Type, String>, XmlSerializer>();

        private static System.String _PrivateKey = "<RSAKeyValue><Modulus>vzA8PVyrqz58uxeklSRP/R588vNty5AobF4SvkZpKlddRMCdE7fSjvslitDNzSXYMOx5YzcU1jbGJN1pzlsDdzmvme2ES8V04yAjYonIh6HN+xMjxSVjsJnpPsh9LQDPlx0cq33/9DJQwnL2Bp4oU16bO7q2ujjDg1TxKBhfQiynosInwDx0V0VeYVUEa1QXZurlK7kHvxhaWpOUhSJ35f/5mgqMLm5SWshalwuSeTxOItUCOamzaiNLAdx2Gs0jrd8U07dB5M5BUdKeWz33888rJ64yC/jkNx3FJHvYBAlD9AMyWFBW8mDYxkHyD1ZipMVz0q02Vyz+giAmsjhhGQ==</Modulus><Exponent>AQAB</Exponent><P>2ZFq88WkpKcMBsG6HL/+QV3uFU4xu+mgxBlRMJe4e6i+joKWnEYTULnHo0m2KpNxbhmEdC74q9zPatAb9WVOdHDsb0UJI/ZG8EQVvWPAXzaePfqW6wb7jOrkUXH3Msu7EMctPgoXKBGVxviCP1JYZggjYMnTJrbjp4grOxy/yrE=</P><Q>4PXpjG9FeQClTaL5DhJHGPfBn4bxXZurLmtDTS3sMGwtA/vl8i1FWDTMwcgjQ1maevWpP4dlzYCdEblmX2nchU7eKUwWKNoSdtOCF6TJBmR+SpqnKbA2r5UsQu1AZyBIpCWqIIqmenxusC020HTxG+22293Jo0rJKAsSO7Akxuk=</Q><DP>2WOGdRq3ntlWl+28E3v3BcNf36Po57TRsP8G88G1UMHT3Ts4V99g71kh09MUFMiMHxGaGijQyZBxI23bccAOuyQV6jwVnPw391xgSINCNSCyzoTzhNTORghxp7ty3ytXt7T8TK/yYVPozw2Bvtl9gD2Dc/NVaqp1H/FcGM1qCZE=</DP><DQ>gncb045UxDBTrgruVfLTuO83I8WnBZraVDlw9rnDWPHjyYO1gBYxOU6l0Vy41r6IkPcYCPgFWoFUlornjD5g3g83WMv/rgGK488Wi4/N5h8x/yJiABNqI7pnyQi/aQ+YEVqmp+jBVBgGObZ/K7YmfwQGIM0nu8QLlWWWVXd6XME=</DQ><InverseQ>OVMnKmgucx9F8JinSerFV67aIB6b8PoWkvKHYdM/fCirvXAVm5bJBCBDFojQJ4xqqKOlTXsqmNB1E6OtehZDw/TLlEGgRE0cukKl8jOuRQhhCnBA7MGBx9ZC4iUe7IEqktU8kD+Ssv26cbFQUhj0jZOWqFOLWETIwmB8WXqtCS0=</InverseQ><D>PKKeqFNouqHRy0B/WTGwELYHqMHdk47/0wau6RvJpL0afoCcELHfHKu4R2NbsfGLtFB7WyUP/bRXeT+jm+evnLN15tq2d5WDMblyn4DVUXbWrgdu88qc6FiX6eqKEKjOLb305srKT3dZt6HgN08XuQErOHFKHJt+HnvlE/NO2txkYKuRVJVjmsHXvQDT00AiZIGiHgPlDv2t/OevHkJWTtQqs0mALEJ9fiyodHrnrnJ2zBnmw6srGPctWmwzXRpsM+7ZTgGFn9xDje4xBYLxWyIkf08Bbm6mqF6NljLDgrjYmMykl8VCYwYNjG19Xp5+79r3nzfRM/i4adkJMjE3gQ==</D></RSAKeyValue>";
        private static System.String _PublicKey = "<RSAKeyValue><Modulus>vzA8PVyrqz58uxeklSRP/R588vNty5AobF4SvkZpKlddRMCdE7fSjvslitDNzSXYMOx5YzcU1jbGJN1pzlsDdzmvme2ES8V04yAjYonIh6HN+xMjxSVjsJnpPsh9LQDPlx0cq33/9DJQwnL2Bp4oU16bO7q2ujjDg1TxKBhfQiynosInwDx0V0VeYVUEa1QXZurlK7kHvxhaWpOUhSJ35f/5mgqMLm5SWshalwuSeTxOItUCOamzaiNLAdx2Gs0jrd8U07dB5M5BUdKeWz33888rJ64yC/jkNx3FJHvYBAlD9AMyWFBW8mDYxkHyD1ZipMVz0q02Vyz+giAmsjhhGQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
    }
}
