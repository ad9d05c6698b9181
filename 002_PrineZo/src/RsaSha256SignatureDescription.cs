using System.Security.Cryptography;

/// <summary>
/// Beschreibt eine RSA-Signatur mit SHA-256 als Hashalgorithmus.
/// </summary>
public sealed class RsaSha256SignatureDescription : SignatureDescription
{
    /// <summary>
    /// Erstellt ein neues <see cref="RsaSha256SignatureDescription"/>-Objekt.
    /// </summary>
    public RsaSha256SignatureDescription()
    {
        // These are full type names rather than instances. The framework's crypto configuration
        // turns them into objects when the description is registered and used.
        KeyAlgorithm = typeof(RSACryptoServiceProvider).FullName;
        DigestAlgorithm = typeof(SHA256Managed).FullName;
        FormatterAlgorithm = typeof(RSAPKCS1SignatureFormatter).FullName;
        DeformatterAlgorithm = typeof(RSAPKCS1SignatureDeformatter).FullName;
    }

    /// <summary>
    /// Erstellt ein neues <see cref="AsymmetricSignatureDeformatter"/>-Objekt.
    /// </summary>
    /// <param name="key">Der <see cref="AsymmetricAlgorithm"/>.</param>
    /// <returns>Ein <see cref="AsymmetricSignatureDeformatter"/>-Objekt.</returns>
    public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
    {
        // A null key is rejected here, before the deformatter constructor sees it.
        if (key == null)
        {
            throw new System.ArgumentNullException(Localizer.vx(-826632963));
        }

        // The caller's key is used directly, so the deformatter verifies with whatever key state
        // it has at call time.
        var formatter = new RSAPKCS1SignatureDeformatter(key);

        // The hash name must match the digest named in the constructor, or verification compares
        // hashes of different algorithms.
        formatter.SetHashAlgorithm(Localizer.vx(-826633016));

        return formatter;
    }

    /// <summary>
    /// Erstellt ein neues <see cref="AsymmetricSignatureFormatter"/>-Objekt.
    /// </summary>
    /// <param name="key">Der <see cref="AsymmetricAlgorithm"/>.</param>
    /// <returns>Ein <see cref="AsymmetricSignatureFormatter"/>-Objekt.</returns>
    public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
    {
        // A null key is rejected here, before the formatter constructor sees it.
        if (key == null)
        {
            throw new System.ArgumentNullException(Localizer.vx(-826633003));
        }

        var formatter = new RSAPKCS1SignatureFormatter(key);

        // This is the same hash name as in CreateDeformatter. Changing one without the other
        // breaks signatures produced by this class.
        formatter.SetHashAlgorithm(Localizer.vx(-826633016));

        return formatter;
    }
}
