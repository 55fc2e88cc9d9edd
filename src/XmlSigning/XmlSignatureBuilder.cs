/*
 * Signs the XML document held by a SignatureWriter's context by building signature elements by
 * hand and appending them under the document's root element. Each public entry point validates the
 * writer and options, then builds one or more reference elements whose SHA-1 digests are taken
 * over canonical XML. It passes them to CompleteSignature, which assembles the signedInfo element,
 * signs its canonical bytes through SignatureOptions.Sign, and adds key info and any qualifying
 * object. The certificate path first stores the certificate on the writer so the qualifying
 * properties can read it back, and puts a reference to the signed properties ahead of the document
 * reference.
 */
namespace XmlSigning {
	using System;
	using System.Security.Cryptography;
	using System.Security.Cryptography.Xml;
	using System.Xml;
	using System.Xml.XPath;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Resources;
	using Formatting;
	using Exceptions;
	using Xml;
	/// <summary>
	/// All members are static; the methods share state only through the writer, its context and the
	/// XmlDocument that context holds.
	/// </summary>
	internal class XmlSignatureBuilder {
        /// <summary>
        /// Signs with one reference to the document and the given key info clause; neither the
        /// reference nor the signature gets an Id, and no extra namespace declaration is added. A
        /// null keyInfo means CompleteSignature writes no key info element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SignWithKeyInfo(SignatureWriter writer, SignatureOptions options, KeyInfoClause keyInfo) {
			ValidateArguments(writer, options);
			List<XmlElement> references = new List<XmlElement>(1);
			// The reference and its digest are built before CompleteSignature appends the
			// signature to the document, so a whole-document digest doesn't cover the signature
			// itself.
			references.Add(CreateDocumentReference(writer.GetContext().GetDocument(), writer, null));
			XmlElement signature = CreateSignatureElement(writer.GetContext(), null, false);
			CompleteSignature(signature, writer.GetContext(), options, references, null, keyInfo);
			// Close runs only after signing succeeds; an exception from any earlier step leaves
			// the writer open.
			writer.Close();
		}
        /// <summary>
        /// Certificate-based signing with qualifying properties. When withPolicy is set, a policy
        /// identifier is added whose two text values are chosen by the signing algorithm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SignCertificatesCore(SignatureWriter writer, SignatureOptions options, ImageRoute[] certificates, bool withPolicy) {
			ValidateArguments(writer, options);
			// Each Id is a fixed prefix plus the last 12 hex digits of a new GUID, so repeated
			// signings in one document get distinct Ids with high probability.
			string referenceId = StringTable.GetString(196320) + NewIdSuffix();
			string signedPropertiesId = StringTable.GetString(196344) + NewIdSuffix();
			string signatureId = StringTable.GetString(196382) + NewIdSuffix();
			XmlDocument document = writer.GetContext().GetDocument();
			// Must run before CreateQualifyingProperties. It stores certificates[0] on the writer,
			// and that method reads the certificate back from the writer to digest it and to write
			// its issuer and serial number.
			KeyInfoClause keyInfo = CreateCertificateKeyInfo(certificates, writer);
			List<XmlElement> references = new List<XmlElement>(2);
			XmlElement signature = CreateSignatureElement(writer.GetContext(), signatureId, true);
			string[] policy = null;
			// policy[0] becomes the identifier text and policy[1] the description text. The first
			// pair is used for the first of the two algorithms ValidateArguments accepts, the
			// second pair for the other.
			if (withPolicy) {
				policy = new string[2];
				if (options.GetAlgorithm().Equals(StringTable.GetString(73046))) {
					policy[0] = StringTable.GetString(196406);
					policy[1] = StringTable.GetString(196466);
				} else {
					policy[0] = StringTable.GetString(196548);
					policy[1] = StringTable.GetString(196602);
				}
			}
			XmlElement signedProperties;
			XmlElement qualifyingObject = CreateQualifyingProperties(writer, signatureId, referenceId, signedPropertiesId, policy, out signedProperties);
			// The signed-properties reference comes first in signedInfo and the document reference
			// second. This URI is the prefix also used for the other Id links plus
			// signedPropertiesId, while the document reference carries referenceId, which the data
			// object format element points back to.
			references.Add(CreateElementReference(document, signedProperties, StringTable.GetString(13806) + signedPropertiesId, StringTable.GetString(196730), null));
			references.Add(CreateDocumentReference(document, writer, referenceId));
			CompleteSignature(signature, writer.GetContext(), options, references, qualifyingObject, keyInfo);
			writer.Close();
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SignWithCertificates(SignatureWriter writer, SignatureOptions options, ImageRoute[] certificates) {
			SignCertificatesCore(writer, options, certificates, false);
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SignWithCertificatesAndPolicy(SignatureWriter writer, SignatureOptions options, ImageRoute[] certificates) {
			SignCertificatesCore(writer, options, certificates, true);
		}
        /// <summary>
        /// Uses only certificates[0] and, unlike SignCertificatesCore, neither stores it on the
        /// writer nor adds qualifying properties; an empty array throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SignWithCertificate(SignatureWriter writer, SignatureOptions options, ImageRoute[] certificates) {
			SignWithKeyInfo(writer, options, new KeyInfoX509Data(certificates[0].GetEncoded()));
		}
        /// <summary>
        /// Embeds the public key value instead of a certificate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SignWithAsymmetricKey(SignatureWriter writer, SignatureOptions options, AsymmetricAlgorithm key) {
			SignWithKeyInfo(writer, options, CreateKeyValueClause(key));
		}
        /// <summary>
        /// Runs three checks in order: the writer must have a context, options.mWawuYMdKWc() must
        /// equal one fixed string, and the algorithm must be one of two fixed strings. Every public
        /// entry point passes through here, so later code can assume the algorithm is one of those
        /// two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ValidateArguments(SignatureWriter writer, SignatureOptions options) {
			if (writer.GetContext() == null) {
				throw new InvalidSegmentException(MessageFormatter.Format(StringTable.GetString(196818), new object[0]));
			}
			if (!options.mWawuYMdKWc().Equals(StringTable.GetString(17602))) {
				throw new SignatureArgumentException(MessageFormatter.Format(StringTable.GetString(196872), new object[0]));
			}
			if (!options.GetAlgorithm().Equals(StringTable.GetString(73046)) && !options.GetAlgorithm().Equals(StringTable.GetString(73056))) {
				throw new SignatureArgumentException(MessageFormatter.Format(StringTable.GetString(196940), new object[0]));
			}
		}
        /// <summary>
        /// For each namespace in scope at source, excluding the xml prefix, whose prefix target
        /// doesn't declare locally, adds an attribute to target named by that prefix and carrying
        /// its URI. Callers do this before reparsing a detached clone through OuterXml, so the
        /// standalone fragment keeps the prefixes it inherited in place, which inclusive canonical
        /// XML writes into its output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyNamespaces(XPathNavigator source, XPathNavigator target) {
			IDictionary<string, string> inScope = source.GetNamespacesInScope(XmlNamespaceScope.ExcludeXml);
			IDictionary<string, string> local = target.GetNamespacesInScope(XmlNamespaceScope.Local);
			// A prefix the target already declares locally keeps its own binding, even if the
			// source binds it differently.
			foreach (KeyValuePair<string, string> pair in inScope) {
				if (!local.ContainsKey(pair.Key)) {
					target.CreateAttribute(StringTable.GetString(161768), pair.Key, StringTable.GetString(197014), pair.Value);
				}
			}
		}
        /// <summary>
        /// Runs the inclusive canonical XML transform without comments over the whole document and
        /// copies the output into a byte array; the cast requires the transform's output stream to
        /// be a MemoryStream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] Canonicalize(XmlDocument document) {
			XmlDsigC14NTransform transform = new XmlDsigC14NTransform();
			transform.LoadInput(document);
			return ((System.IO.MemoryStream)transform.GetOutput()).ToArray();
		}
        /// <summary>
        /// With SHA1Managed the result is 20 bytes, which Base64 turns into the 28-character text
        /// of each digest value element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] ComputeCanonicalHash(XmlDocument document, HashAlgorithm algorithm) {
			return algorithm.ComputeHash(Canonicalize(document));
		}
        /// <summary>
        /// Creates the signature element without attaching it. A non-null id is written as an
        /// attribute, and declareNamespace adds one prefixed declaration for the namespace the
        /// qualifying-properties elements are created in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static XmlElement CreateSignatureElement(SignatureContext context, string id, bool declareNamespace) {
			XmlElement signature = context.GetDocument().CreateElement(StringTable.GetString(116614), StringTable.GetString(197076));
			if (id != null) {
				signature.SetAttribute(StringTable.GetString(197148), id);
			}
			if (declareNamespace) {
				signature.CreateNavigator().CreateAttribute(StringTable.GetString(161768), StringTable.GetString(197156), StringTable.GetString(197014), StringTable.GetString(197170));
			}
			return signature;
		}
        /// <summary>
        /// Besides returning the X509 clause, sets certificates[0] on the writer; any later
        /// certificates in the array are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static KeyInfoClause CreateCertificateKeyInfo(ImageRoute[] certificates, SignatureWriter writer) {
			ImageRoute certificate = certificates[0];
			writer.SetCertificate(certificate);
			return new KeyInfoX509Data(certificates[0].GetEncoded());
		}
        /// <summary>
        /// DSA is tested before RSA; any other key type throws the same message ValidateArguments
        /// uses for an unsupported algorithm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static KeyInfoClause CreateKeyValueClause(AsymmetricAlgorithm key) {
			if (key is DSA) {
				return new DSAKeyValue((DSA)key);
			}
			if (key is RSA) {
				return new RSAKeyValue((RSA)key);
			}
			throw new SignatureArgumentException(MessageFormatter.Format(StringTable.GetString(196940), new object[0]));
		}
        /// <summary>
        /// Guid.ToString() gives 36 characters in 8-4-4-4-12 groups, and the last group starts at
        /// index 24. So for 1b4e28ba-2fa1-11d2-883f-0016d3cca427 the suffix is 0016d3cca427.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string NewIdSuffix() {
			return Guid.NewGuid().ToString().Substring(24);
		}
        /// <summary>
        /// Builds, detached from the document, an object element wrapping the qualifying
        /// properties: signing time, the writer certificate's SHA-1 digest with its issuer and
        /// serial number, an optional policy, and a data object format pointing at referenceId. The
        /// signed properties element is returned through the out parameter for the caller to digest
        /// into a reference, and CompleteSignature appends the wrapper as the signature's last
        /// child.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static XmlElement CreateQualifyingProperties(SignatureWriter writer, string signatureId, string referenceId, string signedPropertiesId, string[] policy, out XmlElement signedPropertiesElement) {
			HashAlgorithm sha1 = new SHA1Managed();
			ImageRoute certificate = writer.GetCertificate();
			XmlDocument document = writer.GetContext().GetDocument();
			XmlElement objectElement = document.CreateElement(StringTable.GetString(197240), StringTable.GetString(197076));
			XmlElement qualifyingProperties = document.CreateElement(StringTable.GetString(197256), StringTable.GetString(197170));
			// Points back at the signature through the shared prefix plus signatureId, tying these
			// properties to that signature's Id attribute.
			qualifyingProperties.SetAttribute(StringTable.GetString(197312), StringTable.GetString(13806) + signatureId);
			XmlElement signedProperties = document.CreateElement(StringTable.GetString(197328), StringTable.GetString(197170));
			signedProperties.SetAttribute(StringTable.GetString(197148), signedPropertiesId);
			XmlElement signatureProperties = document.CreateElement(StringTable.GetString(197376), StringTable.GetString(197170));
			XmlElement signingTime = document.CreateElement(StringTable.GetString(197442), StringTable.GetString(197170));
			string timeText = writer.GetSigningTime().ToString(StringTable.GetString(197480));
			signingTime.AppendChild(document.CreateTextNode(timeText));
			signatureProperties.AppendChild(signingTime);
			XmlElement signingCertificate = document.CreateElement(StringTable.GetString(197532), StringTable.GetString(197170));
			XmlElement cert = document.CreateElement(StringTable.GetString(197584), StringTable.GetString(197170));
			XmlElement certDigest = document.CreateElement(StringTable.GetString(197608), StringTable.GetString(197170));
			XmlElement digestMethod = document.CreateElement(StringTable.GetString(118930), StringTable.GetString(197076));
			digestMethod.SetAttribute(StringTable.GetString(197644), StringTable.GetString(197666));
			certDigest.AppendChild(digestMethod);
			XmlElement digestValue = document.CreateElement(StringTable.GetString(118864), StringTable.GetString(197076));
			// The digest is SHA-1 over the certificate's encoded bytes, so writer.GetCertificate()
			// must already have been set; otherwise certificate is null here.
			digestValue.AppendChild(document.CreateTextNode(System.Convert.ToBase64String(sha1.ComputeHash(certificate.GetEncoded()))));
			certDigest.AppendChild(digestValue);
			cert.AppendChild(certDigest);
			XmlElement issuerSerial = document.CreateElement(StringTable.GetString(197746), StringTable.GetString(197170));
			XmlElement issuerName = document.CreateElement(StringTable.GetString(197786), StringTable.GetString(197076));
			// Issuer and serial number are written as the ToString() forms of the values the
			// certificate returns.
			issuerName.AppendChild(document.CreateTextNode(GetIssuerName(certificate)));
			issuerSerial.AppendChild(issuerName);
			XmlElement serialNumber = document.CreateElement(StringTable.GetString(197818), StringTable.GetString(197076));
			serialNumber.AppendChild(document.CreateTextNode(GetSerialNumber(certificate)));
			issuerSerial.AppendChild(serialNumber);
			cert.AppendChild(issuerSerial);
			signingCertificate.AppendChild(cert);
			signatureProperties.AppendChild(signingCertificate);
			XmlElement policyIdentifier, policyId, sigPolicyId, identifier, description, policyHash;
			byte[] policyBytes;
			// Present only when the caller asked for a policy; policy must then hold two strings,
			// index 0 for the identifier and index 1 for the description.
			if (policy != null) {
				policyIdentifier = document.CreateElement(StringTable.GetString(197854), StringTable.GetString(197170));
				policyId = document.CreateElement(StringTable.GetString(197920), StringTable.GetString(197170));
				sigPolicyId = document.CreateElement(StringTable.GetString(197970), StringTable.GetString(197170));
				identifier = document.CreateElement(StringTable.GetString(198008), StringTable.GetString(197170));
				identifier.AppendChild(document.CreateTextNode(policy[0]));
				identifier.SetAttribute(StringTable.GetString(198044), StringTable.GetString(198066));
				sigPolicyId.AppendChild(identifier);
				description = document.CreateElement(StringTable.GetString(198086), StringTable.GetString(197170));
				description.AppendChild(document.CreateTextNode(policy[1]));
				sigPolicyId.AppendChild(description);
				policyId.AppendChild(sigPolicyId);
				policyHash = document.CreateElement(StringTable.GetString(198124), StringTable.GetString(197170));
				// digestMethod and digestValue are reused for fresh elements; the ones already
				// under certDigest stay where they are.
				digestMethod = document.CreateElement(StringTable.GetString(118930), StringTable.GetString(197076));
				digestMethod.SetAttribute(StringTable.GetString(197644), StringTable.GetString(197666));
				policyHash.AppendChild(digestMethod);
				digestValue = document.CreateElement(StringTable.GetString(118864), StringTable.GetString(197076));
				// The policy hash is SHA-1 over the UTF-8 bytes of sigPolicyId's serialized XML as
				// built here, not over canonical XML, so it follows exactly what OuterXml writes
				// for that element.
				policyBytes = System.Text.Encoding.UTF8.GetBytes(sigPolicyId.OuterXml);
				digestValue.AppendChild(document.CreateTextNode(System.Convert.ToBase64String(sha1.ComputeHash(policyBytes))));
				policyHash.AppendChild(digestValue);
				policyId.AppendChild(policyHash);
				policyIdentifier.AppendChild(policyId);
				signatureProperties.AppendChild(policyIdentifier);
			}
			signedProperties.AppendChild(signatureProperties);
			XmlElement dataObjectProperties = document.CreateElement(StringTable.GetString(198166), StringTable.GetString(197170));
			XmlElement dataObjectFormat = document.CreateElement(StringTable.GetString(198234), StringTable.GetString(197170));
			dataObjectFormat.SetAttribute(StringTable.GetString(198282), StringTable.GetString(13806) + referenceId);
			string descriptionText = writer.GetDescription();
			XmlElement descriptionElement;
			// The description element is left out when the writer has none, while the mime type
			// element below is always written.
			if (descriptionText != null) {
				descriptionElement = document.CreateElement(StringTable.GetString(198086), StringTable.GetString(197170));
				descriptionElement.AppendChild(document.CreateTextNode(descriptionText));
				dataObjectFormat.AppendChild(descriptionElement);
			}
			XmlElement mimeType = document.CreateElement(StringTable.GetString(198316), StringTable.GetString(197170));
			mimeType.AppendChild(document.CreateTextNode(writer.GetMimeType()));
			dataObjectFormat.AppendChild(mimeType);
			// The encoding comes from the context rather than the writer and is likewise optional.
			string encodingText = writer.GetContext().GetEncoding();
			XmlElement encodingElement;
			if (encodingText != null) {
				encodingElement = document.CreateElement(StringTable.GetString(198348), StringTable.GetString(197170));
				encodingElement.AppendChild(document.CreateTextNode(encodingText));
				dataObjectFormat.AppendChild(encodingElement);
			}
			dataObjectProperties.AppendChild(dataObjectFormat);
			signedProperties.AppendChild(dataObjectProperties);
			qualifyingProperties.AppendChild(signedProperties);
			objectElement.AppendChild(qualifyingProperties);
			signedPropertiesElement = signedProperties;
			return objectElement;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetIssuerName(ImageRoute certificate) {
			return certificate.GetIssuer().ToString();
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetSerialNumber(ImageRoute certificate) {
			return certificate.GetSerialNumber().ToString();
		}
        /// <summary>
        /// Builds a reference with an empty URI and a first fixed transform. When the writer's XML
        /// source holds a non-empty XPath selecting exactly one element, the digest covers only
        /// that element and a second transform records the XPath text; otherwise the whole
        /// canonical document is digested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static XmlElement CreateDocumentReference(XmlDocument document, SignatureWriter writer, string id) {
			IXmlSource source = writer.GetXmlSource();
			XmlElement reference = document.CreateElement(StringTable.GetString(198380), StringTable.GetString(197076));
			reference.SetAttribute(StringTable.GetString(198402), "");
			if (id != null) {
				reference.SetAttribute(StringTable.GetString(197148), id);
			}
			XmlElement transforms = document.CreateElement(StringTable.GetString(198412), StringTable.GetString(197076));
			XmlElement transform = document.CreateElement(StringTable.GetString(198436), StringTable.GetString(197076));
			transform.SetAttribute(StringTable.GetString(197644), StringTable.GetString(198458));
			transforms.AppendChild(transform);
			byte[] digest = null;
			XmlNodeList nodes;
			XmlElement copy;
			XmlDocument fragment;
			XmlElement xpath;
			XmlNode xpathText;
			// A null source, an empty XPath, zero or several matches, or a single match that isn't
			// an element all fall through to the whole-document digest.
			if (source != null && source.GetXmlText().Length > 0) {
				nodes = document.SelectNodes(source.GetXmlText(), source.GetNamespaceManager());
				if (nodes.Count == 1 && nodes[0].NodeType == XmlNodeType.Element) {
					copy = (XmlElement)nodes[0].CloneNode(true);
					// The clone is detached, so the namespaces in scope at the original element
					// are copied onto it before it is reparsed into a standalone document sharing
					// the original's name table.
					CopyNamespaces(nodes[0].CreateNavigator(), copy.CreateNavigator());
					fragment = new XmlDocument(document.NameTable);
					fragment.LoadXml(copy.OuterXml);
					digest = ComputeCanonicalHash(fragment, new SHA1Managed());
					transform = document.CreateElement(StringTable.GetString(198436), StringTable.GetString(197076));
					transform.SetAttribute(StringTable.GetString(197644), StringTable.GetString(198568));
					xpath = document.CreateElement(StringTable.GetString(198654), StringTable.GetString(198568));
					xpath.SetAttribute(StringTable.GetString(161768), StringTable.GetString(198568));
					xpath.SetAttribute(StringTable.GetString(198668), StringTable.GetString(198684));
					xpathText = document.CreateTextNode(source.GetXmlText());
					xpath.AppendChild(xpathText);
					transform.AppendChild(xpath);
					transforms.AppendChild(transform);
				}
			}
			// Reached when no single element was digested; the document is digested as it stands,
			// before CompleteSignature appends the signature.
			if (digest == null) {
				digest = ComputeCanonicalHash(document, new SHA1Managed());
			}
			reference.AppendChild(transforms);
			XmlElement digestMethod = document.CreateElement(StringTable.GetString(118930), StringTable.GetString(197076));
			digestMethod.SetAttribute(StringTable.GetString(197644), StringTable.GetString(197666));
			reference.AppendChild(digestMethod);
			XmlElement digestValue = document.CreateElement(StringTable.GetString(118864), StringTable.GetString(197076));
			digestValue.AppendChild(document.CreateTextNode(System.Convert.ToBase64String(digest)));
			reference.AppendChild(digestValue);
			return reference;
		}
        /// <summary>
        /// Digests a detached copy of element for a reference with the given URI, where null
        /// becomes empty, and optional type and Id attributes; unlike the document reference, it
        /// has no transforms. The copy receives the namespaces in scope at the root, the same
        /// attribute CreateSignatureElement adds for declareNamespace, and an empty-named one for
        /// the signature element's namespace, matching the context it gains once placed under the
        /// signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static XmlElement CreateElementReference(XmlDocument document, XmlElement element, string uri, string type, string id) {
			XmlElement reference = document.CreateElement(StringTable.GetString(198380), StringTable.GetString(197076));
			if (uri == null) {
				uri = string.Empty;
			}
			reference.SetAttribute(StringTable.GetString(198402), uri);
			if (type != null) {
				reference.SetAttribute(StringTable.GetString(198706), type);
			}
			if (id != null) {
				reference.SetAttribute(StringTable.GetString(197148), id);
			}
			XmlElement copy = (XmlElement)element.CloneNode(true);
			XPathNavigator navigator = copy.CreateNavigator();
			CopyNamespaces(document.DocumentElement.CreateNavigator(), navigator);
			navigator.CreateAttribute(StringTable.GetString(161768), StringTable.GetString(197156), StringTable.GetString(197014), StringTable.GetString(197170));
			navigator.CreateAttribute(StringTable.GetString(161768), "", StringTable.GetString(197014), StringTable.GetString(197076));
			XmlDocument fragment = new XmlDocument(document.NameTable);
			fragment.LoadXml(copy.OuterXml);
			byte[] digest = ComputeCanonicalHash(fragment, new SHA1Managed());
			XmlElement digestMethod = document.CreateElement(StringTable.GetString(118930), StringTable.GetString(197076));
			digestMethod.SetAttribute(StringTable.GetString(197644), StringTable.GetString(197666));
			reference.AppendChild(digestMethod);
			XmlElement digestValue = document.CreateElement(StringTable.GetString(118864), StringTable.GetString(197076));
			digestValue.AppendChild(document.CreateTextNode(System.Convert.ToBase64String(digest)));
			reference.AppendChild(digestValue);
			return reference;
		}
        /// <summary>
        /// Assembles the signature in a fixed child order: signedInfo, signature value, then key
        /// info and qualifying object when present. signedInfo holds the canonicalization method,
        /// the signature method and the references.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CompleteSignature(XmlElement signature, SignatureContext context, SignatureOptions options, List<XmlElement> references, XmlElement qualifyingObject, KeyInfoClause keyInfo) {
			XmlDocument document = context.GetDocument();
			if (signature == null) {
				throw new InvalidOperationException();
			}
			XmlElement signedInfo = document.CreateElement(StringTable.GetString(198718), StringTable.GetString(197076));
			signature.AppendChild(signedInfo);
			XmlElement canonicalizationMethod = document.CreateElement(StringTable.GetString(198742), StringTable.GetString(197076));
			canonicalizationMethod.SetAttribute(StringTable.GetString(197644), StringTable.GetString(198790));
			signedInfo.AppendChild(canonicalizationMethod);
			XmlElement signatureMethod = document.CreateElement(StringTable.GetString(198888), StringTable.GetString(197076));
			// ValidateArguments has already limited the algorithm to these two values, so one
			// branch always sets the algorithm attribute.
			if (options.GetAlgorithm().Equals(StringTable.GetString(73046))) {
				signatureMethod.SetAttribute(StringTable.GetString(197644), StringTable.GetString(198922));
			} else if (options.GetAlgorithm().Equals(StringTable.GetString(73056))) {
				signatureMethod.SetAttribute(StringTable.GetString(197644), StringTable.GetString(199010));
			}
			signedInfo.AppendChild(signatureMethod);
			// AppendChild moves each prebuilt reference into signedInfo, so list order is output
			// order.
			foreach (XmlElement reference in references) {
				signedInfo.AppendChild(reference);
			}
			// The signature is attached before signedInfo is serialized, so the copied namespaces
			// include those inherited from the signature element and the root.
			document.DocumentElement.AppendChild(signature);
			XmlElement signedInfoCopy = (XmlElement)signedInfo.CloneNode(true);
			CopyNamespaces(signedInfo.CreateNavigator(), signedInfoCopy.CreateNavigator());
			XmlDocument signedInfoDocument = new XmlDocument(document.NameTable);
			signedInfoDocument.LoadXml(signedInfoCopy.OuterXml);
			// Only the canonical bytes of signedInfo are signed; options.Sign returns the raw
			// signature, which is Base64-encoded into the signature value.
			byte[] canonical = Canonicalize(signedInfoDocument);
			string signatureValueText = System.Convert.ToBase64String(options.Sign(canonical));
			XmlElement signatureValue = document.CreateElement(StringTable.GetString(199098), StringTable.GetString(197076));
			signatureValue.AppendChild(document.CreateTextNode(signatureValueText));
			signature.AppendChild(signatureValue);
			XmlElement keyInfoElement;
			if (keyInfo != null) {
				keyInfoElement = document.CreateElement(StringTable.GetString(199130), StringTable.GetString(197076));
				// ImportNode deep-copies the clause's XML into this document, since a node owned
				// by another document can't be appended directly.
				keyInfoElement.AppendChild(document.ImportNode(keyInfo.GetXml(), true));
				signature.AppendChild(keyInfoElement);
			}
			if (qualifyingObject != null) {
				signature.AppendChild(qualifyingObject);
			}
			context.SetDocument(document);
		}
	}
}
