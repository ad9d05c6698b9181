using System.Xml;

/// <summary>
/// Stellt Hilfsfunktionen zur Verfügung, die von verschiedenen Klassen genutzt werden.
/// </summary>
public static class TextHelpers
{
    /// <summary>
    /// Füllt eine Zeichenfolge rechts bis zu einer Mindestlänge mit einem Zeichen auf.
    /// </summary>
    /// <param name="value">Die aufzufüllende Zeichenfolge.</param>
    /// <param name="length">Die Mindestlänge der Zeichenfolge.</param>
    /// <param name="filler">Das Zeichen, das zum Auffüllen verwendet wird.</param>
    /// <returns>Die aufgefüllte Zeichenfolge.</returns>
    public static string PadWithChar(string value, int length, char filler)
    {
        // Example: "ab" with length 5 and '.' gives "ab...". If the value is already at least the
        // length, no filler is added and nothing is cut. A null value throws.
        return string.Format(Localizer.vx(-826634973), value, new string(filler, length - value.Length >= 0 ? length - value.Length : 0));
    }

    /// <summary>
    /// Gibt den Text des ersten Knotens zurück, auf den ein Suchmuster in einer bestimmten <see cref="XmlNode"/> zutrifft.
    /// </summary>
    /// <param name="node">Die zu durchsuchende <see cref="XmlNode"/>.</param>
    /// <param name="expression">Das Suchmuster.</param>
    /// <returns>Der Text des ersten Knotens, auf den das Suchmuster zutrifft.</returns>
    public static string RequireNodeText(this XmlNode node, string expression)
    {
        // The expression is evaluated as XPath against this node. Only the first match is used.
        var found = node.SelectSingleNode(expression);

        if (found == null)
        {
            // A missing node becomes a configuration error that names the expression. A node that
            // exists but has no text returns an empty string.
            throw new FailedStatusSource(ErrorCode.ConfigurationValueMissing, string.Format(Messages.ResourceString40(), expression));
        }

        return found.InnerText;
    }
}
