/*
 * Builds the body of a web service request that carries a signed XML manifest and three files, and
 * reads back values from the service's response. Callers fill the fields and lists through the
 * setters and Add methods first. AppendBodyElement, overriding the WebServiceClient hook, then
 * builds the manifest text from that state, parses it, and signs it with an enveloped XML
 * signature using a password-protected certificate file. It embeds the signed manifest as base64
 * with its SHA-256 hex, then adds the three files, gzip-compressing the primary and tertiary ones
 * and sending the secondary raw. Once a response document exists, the three Read methods pull text
 * from it, and ShowSummary writes them into a RichTextBox.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO.Compression;
using System;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;

internal sealed class ManifestWriter : WebServiceClient
{
    private string title;
    private int version;
    private string description;
    /// <summary>
    /// Read by BuildManifestXml through BuildFooter with no null check, so it must be set before
    /// the request body is built.
    /// </summary>
    private ConfigBundle summary;
    private string primaryFile;
    private string secondaryFile;
    private int revision;
    private string comment;
    private string tertiaryFile;
    /// <summary>
    /// Only CreateSignature reads these two; its error messages include the path and the password's
    /// length, not the password itself.
    /// </summary>
    private string certificatePath;
    private string certificatePassword;
    /// <summary>
    /// The file type codes go into both the manifest's file entries and the request's file element
    /// attributes, so the two always agree for a given file.
    /// </summary>
    private int primaryFileType = 1;
    private int secondaryFileType = 2;
    private int tertiaryFileType = 3;
    /// <summary>
    /// Order of insertion is kept and becomes the order of entries in the manifest; nothing here
    /// removes duplicates.
    /// </summary>
    private List<Handle> blocks = new List<Handle>();
    private List<NumberedEntry> references = new List<NumberedEntry>();
    private List<ResultState> attachments = new List<ResultState>();

    public string GetCertificatePath()
    {
        return certificatePath;
    }

    public void SetCertificatePath(string value)
    {
        certificatePath = value;
    }

    public string GetCertificatePassword()
    {
        return certificatePassword;
    }

    public void SetCertificatePassword(string value)
    {
        certificatePassword = value;
    }

    private string GetCompressionName()
    {
        return Localizer.vx(-826623429);
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public int GetVersion()
    {
        return version;
    }

    public void SetVersion(int value)
    {
        version = value;
    }

    public string GetDescription()
    {
        return description;
    }

    public void SetDescription(string value)
    {
        description = value;
    }

    public ConfigBundle GetSummary()
    {
        return summary;
    }

    public void SetSummary(ConfigBundle value)
    {
        summary = value;
    }

    public string GetPrimaryFile()
    {
        return primaryFile;
    }

    public void SetPrimaryFile(string value)
    {
        primaryFile = value;
    }

    public string GetSecondaryFile()
    {
        return secondaryFile;
    }

    public void SetSecondaryFile(string value)
    {
        secondaryFile = value;
    }

    public string GetTertiaryFile()
    {
        return tertiaryFile;
    }

    public void SetTertiaryFile(string value)
    {
        tertiaryFile = value;
    }

    public int GetRevision()
    {
        return revision;
    }

    public void SetRevision(int value)
    {
        revision = value;
    }

    public string GetComment()
    {
        return comment;
    }

    public void SetComment(string value)
    {
        comment = value;
    }

    /// <summary>
    /// Returns null both when no response has been loaded and when the XPath finds no node, so a
    /// caller cannot tell those cases apart; prefixes in the path are resolved by the namespace
    /// manager from the base class.
    /// </summary>
    public string ReadFirstValue()
    {
        if (GetResponseDocument() == null)
        {
            return null;
        }

        XmlNode xmlNode = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623482), GetNamespaceManager());
        if (xmlNode == null)
        {
            return null;
        }

        return xmlNode.InnerText;
    }

    /// <summary>
    /// Same null rules as ReadFirstValue, with a different XPath into the response.
    /// </summary>
    public string ReadSecondValue()
    {
        if (GetResponseDocument() == null)
        {
            return null;
        }

        XmlNode xmlNode = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623407), GetNamespaceManager());
        if (xmlNode == null)
        {
            return null;
        }

        return xmlNode.InnerText;
    }

    /// <summary>
    /// Same null rules as ReadFirstValue, with a different XPath into the response.
    /// </summary>
    public string ReadThirdValue()
    {
        if (GetResponseDocument() == null)
        {
            return null;
        }

        XmlNode xmlNode = GetResponseDocument().SelectSingleNode(Localizer.vx(-826624609), GetNamespaceManager());
        if (xmlNode == null)
        {
            return null;
        }

        return xmlNode.InnerText;
    }

    /// <summary>
    /// Lazy iterator over the live list: adding a reference while a caller is still enumerating
    /// makes the list enumerator throw InvalidOperationException.
    /// </summary>
    public IEnumerable<long> EnumerateReferenceIds()
    {
        foreach (NumberedEntry reference in this.references)
        {
            yield return reference.GetId();
        }
        yield break;
    }

    public IEnumerable<long> EnumerateAttachmentIds()
    {
        foreach (ResultState attachment in this.attachments)
        {
            yield return attachment.GetId();
        }
        yield break;
    }

    public IEnumerable<int> EnumerateBlockIds()
    {
        foreach (Handle block in this.blocks)
        {
            yield return block.GetId();
        }
        yield break;
    }

    public void AddReference(NumberedEntry value)
    {
        references.Add(value);
    }

    public void AddAttachment(ResultState value)
    {
        attachments.Add(value);
    }

    public void AddBlock(Handle value)
    {
        blocks.Add(value);
    }

    /// <summary>
    /// Blocks are left in place, so they carry over into the next manifest built by this instance.
    /// </summary>
    public void ClearReferencesAndAttachments()
    {
        references.Clear();
        attachments.Clear();
    }

    /// <summary>
    /// The header lines are always written; the three response values follow for any status other
    /// than Error, and a null value formats as empty text.
    /// </summary>
    public void ShowSummary(ValidationResult result, RichTextBox output)
    {
        output.Clear();
        AppendLog(output, Localizer.vx(-826624724), Localizer.vx(-826624651), Localizer.vx(-826624890));
        if (result.GetStatus() != ResultStatus.Error)
        {
            output.AppendText(string.Format(Localizer.vx(-826623203), Environment.NewLine));
            output.AppendText(string.Format(Localizer.vx(-826626982), Environment.NewLine));
            output.AppendText(string.Format(Localizer.vx(-826624817), this.ReadFirstValue(), Environment.NewLine));
            output.AppendText(string.Format(Localizer.vx(-826625022), this.ReadSecondValue(), Environment.NewLine));
            output.AppendText(string.Format(Localizer.vx(-826624907), this.ReadThirdValue(), Environment.NewLine));
        }
    }

    public override void AppendBodyElement(XmlElement parent)
    {
        // Every element is created through the parent's owner document and in one namespace, so
        // each can be appended under parent without importing.
        XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826624088), Localizer.vx(-826633659));
        parent.AppendChild(requestNode);


        // The manifest is built as text and parsed again, so the title, description, comment,
        // reference labels and file names are written escaped.
        string manifestXml = this.BuildManifestXml();

        // signature fonction de BuildManifestXml pour avoir un document XML
        XmlDocument manifestDocument = new XmlDocument();
        // LoadXml throws XmlException if the assembled text is not well-formed, which stops the
        // body from being built.
        manifestDocument.LoadXml(manifestXml);

        // The signature covers the whole manifest as it stands; its enveloped transform leaves the
        // Signature element out of the digest, so appending it afterwards keeps it valid.
        var signature = this.CreateSignature(manifestDocument);

        // GetXml returns an element owned by the manifest document, and ImportNode copies it into
        // the same document before the append.
        manifestDocument.DocumentElement.AppendChild(manifestDocument.ImportNode(signature, true));

        // The base64 payload and the hash below are both taken from this one serialized string, so
        // they match; changing either step alone breaks the match.
        manifestXml = manifestDocument.OuterXml;

        XmlElement manifestElement = parent.OwnerDocument.CreateElement(Localizer.vx(-826624122), Localizer.vx(-826633659));
        manifestElement.InnerText = Convert.ToBase64String(Encoding.UTF8.GetBytes(manifestXml));
        requestNode.AppendChild(manifestElement);

        XmlElement hashElement = parent.OwnerDocument.CreateElement(Localizer.vx(-826624103), Localizer.vx(-826633659));
        hashElement.InnerText = this.ComputeSha256Hex(manifestXml);
        requestNode.AppendChild(hashElement);

        XmlElement primaryFileElement = parent.OwnerDocument.CreateElement(Localizer.vx(-826624019), Localizer.vx(-826633659));
        // Only the primary and tertiary files get the compression attribute, matching that only
        // they are gzipped before encoding.
        primaryFileElement.SetAttribute(Localizer.vx(-826624060), string.Format(Localizer.vx(-826632910), this.primaryFileType));
        primaryFileElement.SetAttribute(Localizer.vx(-826624044), this.GetCompressionName());
        XmlElement primaryContentElement = parent.OwnerDocument.CreateElement(Localizer.vx(-826624019), Localizer.vx(-826633659));
        primaryContentElement.InnerText = this.ReadFileCompressedBase64(this.primaryFile);
        primaryFileElement.AppendChild(primaryContentElement);
        requestNode.AppendChild(primaryFileElement);
        XmlElement secondaryFileElement = parent.OwnerDocument.CreateElement(Localizer.vx(-826624019), Localizer.vx(-826633659));
        secondaryFileElement.SetAttribute(Localizer.vx(-826624060), string.Format(Localizer.vx(-826632910), this.secondaryFileType));
        XmlElement secondaryContentElement = parent.OwnerDocument.CreateElement(Localizer.vx(-826624019), Localizer.vx(-826633659));
        // Sent as plain base64 of the raw bytes, with no compression attribute on its wrapper.
        secondaryContentElement.InnerText = this.ReadFileBase64(this.secondaryFile);
        secondaryFileElement.AppendChild(secondaryContentElement);
        requestNode.AppendChild(secondaryFileElement);
        XmlElement tertiaryFileElement = parent.OwnerDocument.CreateElement(Localizer.vx(-826624019), Localizer.vx(-826633659));
        tertiaryFileElement.SetAttribute(Localizer.vx(-826624060), string.Format(Localizer.vx(-826632910), this.tertiaryFileType));
        tertiaryFileElement.SetAttribute(Localizer.vx(-826624044), this.GetCompressionName());
        XmlElement tertiaryContentElement = parent.OwnerDocument.CreateElement(Localizer.vx(-826624019), Localizer.vx(-826633659));
        tertiaryContentElement.InnerText = this.ReadFileCompressedBase64(this.tertiaryFile);
        tertiaryFileElement.AppendChild(tertiaryContentElement);
        requestNode.AppendChild(tertiaryFileElement);
    }

    /// <summary>
    /// The append order fixes the manifest layout: fixed header parts, escaped title, version,
    /// escaped description, attachment ids, reference labels, block ids, the summary's footer, then
    /// the three file entries. Text fields pass through SecurityElement.Escape; integers are
    /// written unescaped. A null title or description escapes to null, which string.Format writes
    /// as empty text.
    /// </summary>
    private string BuildManifestXml()
    {
        StringBuilder stringBuilder = new StringBuilder(Localizer.vx(-826624215));
        stringBuilder.Append(Localizer.vx(-826624251));
        stringBuilder.Append(Localizer.vx(-826624472));
        stringBuilder.Append(string.Format(Localizer.vx(-826624490), SecurityElement.Escape(this.title)));
        stringBuilder.Append(string.Format(Localizer.vx(-826624445), this.version));
        stringBuilder.Append(string.Format(Localizer.vx(-826625615), SecurityElement.Escape(this.description)));
        stringBuilder.Append(Localizer.vx(-826625563));
        foreach (ResultState attachment in this.attachments)
        {
            stringBuilder.Append(string.Format(Localizer.vx(-826625547), attachment.GetId()));
        }
        stringBuilder.Append(Localizer.vx(-826625572));
        stringBuilder.Append(this.BuildReferencesXml());
        stringBuilder.Append(this.BuildBlocksXml());
        stringBuilder.Append(this.summary.BuildFooter());
        stringBuilder.Append(Localizer.vx(-826625747));
        stringBuilder.Append(this.BuildPrimaryFileXml());
        stringBuilder.Append(this.BuildSecondaryFileXml());
        stringBuilder.Append(this.BuildTertiaryFileXml());
        stringBuilder.Append(Localizer.vx(-826625731));
        stringBuilder.Append(Localizer.vx(-826625778));
        return stringBuilder.ToString();
    }

    /// <summary>
    /// One formatted entry per reference in list order; an empty list yields an empty string and
    /// leaves nothing between the surrounding parts.
    /// </summary>
    private string BuildReferencesXml()
    {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (NumberedEntry reference in this.references)
        {
            stringBuilder.Append(string.Format(Localizer.vx(-826625765), SecurityElement.Escape(reference.GetLabel())));
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// One entry per block id; ids are integers and need no escaping.
    /// </summary>
    private string BuildBlocksXml()
    {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (Handle block in this.blocks)
        {
            stringBuilder.Append(string.Format(Localizer.vx(-826625666), block.GetId()));
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// The file entry keeps only the file name, stripping the directory, next to its creation time
    /// and type code. The empty argument array means the format text is written with only its
    /// escaped braces processed.
    /// </summary>
    private string BuildPrimaryFileXml()
    {
        StringBuilder stringBuilder = new StringBuilder(Localizer.vx(-826625697));
        stringBuilder.Append(string.Format(Localizer.vx(-826625873), new object[0]));
        stringBuilder.Append(string.Format(Localizer.vx(-826625910), this.GetCreationTimeText(this.primaryFile)));
        stringBuilder.Append(string.Format(Localizer.vx(-826625801), this.primaryFileType, SecurityElement.Escape(Path.GetFileName(this.primaryFile))));
        stringBuilder.Append(Localizer.vx(-826626005));
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Extends the common file entry with a nested section holding the revision number and the
    /// escaped comment; the other two file entries have no such section.
    /// </summary>
    private string BuildSecondaryFileXml()
    {
        StringBuilder stringBuilder = new StringBuilder(Localizer.vx(-826625697));
        stringBuilder.Append(string.Format(Localizer.vx(-826625988), new object[0]));
        stringBuilder.Append(string.Format(Localizer.vx(-826625910), this.GetCreationTimeText(this.secondaryFile)));
        stringBuilder.Append(string.Format(Localizer.vx(-826625801), this.secondaryFileType, SecurityElement.Escape(Path.GetFileName(this.secondaryFile))));
        stringBuilder.Append(Localizer.vx(-826626025));
        stringBuilder.Append(string.Format(Localizer.vx(-826625934), this.revision));
        stringBuilder.Append(string.Format(Localizer.vx(-826625965), SecurityElement.Escape(this.comment)));
        stringBuilder.Append(Localizer.vx(-826625100));
        stringBuilder.Append(Localizer.vx(-826626005));
        return stringBuilder.ToString();
    }

    private string BuildTertiaryFileXml()
    {
        StringBuilder stringBuilder = new StringBuilder(Localizer.vx(-826625697));
        stringBuilder.Append(string.Format(Localizer.vx(-826625136), new object[0]));
        stringBuilder.Append(string.Format(Localizer.vx(-826625910), this.GetCreationTimeText(this.tertiaryFile)));
        stringBuilder.Append(string.Format(Localizer.vx(-826625801), this.tertiaryFileType, SecurityElement.Escape(Path.GetFileName(this.tertiaryFile))));
        stringBuilder.Append(Localizer.vx(-826626005));
        return stringBuilder.ToString();
    }


    /// <summary>
    /// For null or empty text this returns an empty string rather than a hash.
    /// BitConverter.ToString writes each byte as two uppercase hex digits with separators between
    /// bytes, for example 0x1A, 0xF0 gives "1A-F0". For a 32-byte digest that is 64 digits with 31
    /// separators, and the Replace strips out the looked-up text.
    /// </summary>
    private string ComputeSha256Hex(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return string.Empty;
        }
        byte[] bytes;
        using (SHA256Managed sha256Managed = new SHA256Managed())
        {
            bytes = sha256Managed.ComputeHash(Encoding.UTF8.GetBytes(text));
        }
        return BitConverter.ToString(bytes).Replace(Localizer.vx(-826625045), string.Empty);
    }

    /// <summary>
    /// Reads the whole file into memory; a missing or unreadable file throws from File.ReadAllBytes
    /// and aborts building the body.
    /// </summary>
    private byte[] CompressFile(string filePath)
    {
        return this.Compress(File.ReadAllBytes(filePath));
    }

    /// <summary>
    /// The gzip stream is disposed before ToArray so its final block and trailer are flushed into
    /// memoryStream. ToArray still works after the gzip stream has closed the memory stream
    /// underneath it.
    /// </summary>
    private byte[] Compress(byte[] bytes)
    {
        byte[] result;
        using (MemoryStream memoryStream = new MemoryStream())
        {
            using (GZipStream gzipstream = new GZipStream(memoryStream, CompressionMode.Compress))
            {
                using (MemoryStream inputStream = new MemoryStream(bytes))
                {
                    inputStream.CopyTo(gzipstream);
                }
            }
            result = memoryStream.ToArray();
        }
        return result;
    }

    /// <summary>
    /// Decodes the decompressed bytes with an encoding looked up by name; Encoding.GetEncoding
    /// throws if that name is not known.
    /// </summary>
    private string DecompressToString(byte[] compressed)
    {
        Encoding encoding = Encoding.GetEncoding(Localizer.vx(-826632991));
        return encoding.GetString(this.Decompress(compressed));
    }

    /// <summary>
    /// Copies the entire decompressed stream into memory and returns it from inside the usings,
    /// which still dispose all three streams on return.
    /// </summary>
    private byte[] Decompress(byte[] compressed)
    {
        using (MemoryStream memoryStream = new MemoryStream(compressed))
        {
            using (GZipStream gzipstream = new GZipStream(memoryStream, CompressionMode.Decompress))
            {
                using (MemoryStream outputStream = new MemoryStream())
                {
                    gzipstream.CopyTo(outputStream);
                    return outputStream.ToArray();
                }
            }
        }
    }

    private string ReadFileCompressedBase64(string filePath)
    {
        return Convert.ToBase64String(this.CompressFile(filePath));
    }

    private string ReadFileBase64(string filePath)
    {
        return Convert.ToBase64String(File.ReadAllBytes(filePath));
    }

    /// <summary>
    /// Uses local time and the looked-up format string; for a path that does not exist,
    /// File.GetCreationTime returns a fixed placeholder time instead of throwing.
    /// </summary>
    private string GetCreationTimeText(string filePath)
    {
        return File.GetCreationTime(filePath).ToString(Localizer.vx(-826625037));
    }

    /// <summary>
    /// Imports the certificate file with an exportable key and uses the first certificate. It
    /// copies the private key into a new RSA provider by exporting and importing a CSP blob, then
    /// signs the whole document. Only CryptographicException is wrapped in the catch below; the
    /// FailedStatusSource errors thrown inside reach the caller as thrown.
    /// </summary>
    private XmlElement CreateSignature(XmlDocument document)
    {
        X509Certificate2 x509Certificate;
        try
        {
            X509Certificate2Collection collection = new X509Certificate2Collection();
            collection.Import(certificatePath, certificatePassword, X509KeyStorageFlags.Exportable);
            if (collection.Count == 0)
            {
                throw new FailedStatusSource(ErrorCode.CertificateNotFound, string.Format(Messages.ResourceString12(), certificatePath, certificatePassword.Length));
            }
            x509Certificate = collection[0];
            if (x509Certificate == null)
            {
                throw new FailedStatusSource(ErrorCode.CertificateMissing, string.Format(Messages.ResourceString12(), certificatePath, certificatePassword.Length));
            }
            // Fails when the certificate reports no private key and none can be loaded; the next
            // check covers a certificate that reports one but whose key still comes back null.
            if (!x509Certificate.HasPrivateKey && x509Certificate.PrivateKey == null)
            {
                throw new FailedStatusSource(ErrorCode.NoPrivateKey, string.Format(Messages.ResourceString14(), new object[0]));
            }
            if (x509Certificate.PrivateKey == null)
            {
                throw new FailedStatusSource(ErrorCode.PrivateKeyUnavailable, string.Format(Messages.ResourceString13(), certificatePath, certificatePassword.Length, x509Certificate.HasPrivateKey));
            }
            // The key is cast to RSACryptoServiceProvider, so a key of another type throws
            // InvalidCastException here.
            byte[] keyBlob = ((RSACryptoServiceProvider)x509Certificate.PrivateKey).ExportCspBlob(true);
            if (keyBlob == null)
            {
                throw new FailedStatusSource(ErrorCode.PrivateKeyExportFailed, string.Format(Messages.ResourceString13(), certificatePath, certificatePassword.Length, x509Certificate.HasPrivateKey));
            }
            // The exported blob, including private parameters, is loaded into a provider built
            // from these CSP parameters, and that provider becomes the signing key.
            CspParameters parameters = new CspParameters(24);
            RSACryptoServiceProvider rsacryptoServiceProvider = new RSACryptoServiceProvider(parameters);
            rsacryptoServiceProvider.ImportCspBlob(keyBlob);
            // An empty URI makes the reference cover the whole containing document.
            Reference reference = new Reference(string.Empty);
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.DigestMethod = Localizer.vx(-826625084);
            SignedXml signedXml = new SignedXml(document);
            signedXml.SignedInfo.CanonicalizationMethod = Localizer.vx(-826625230);
            signedXml.SignedInfo.SignatureMethod = Localizer.vx(-826625184);
            signedXml.SigningKey = rsacryptoServiceProvider;
            signedXml.AddReference(reference);
            signedXml.KeyInfo = new KeyInfo();
            // The key info carries the signer's certificate together with its chain, as far as the
            // local store can build it.
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(x509Certificate, X509IncludeOption.WholeChain));
            signedXml.ComputeSignature();
            return signedXml.GetXml();
        }
        catch (CryptographicException innerException)
        {
            throw new FailedStatusSource(ErrorCode.CryptographicFailure, string.Format(Messages.ResourceString11(), new object[0]), innerException);
        }
    }
}
