using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Stellt die Methode <see cref="ReadRecords"/> zur Verfügung, mit der eine CSV-Datei geparst werden kann.
/// </summary>
public sealed class RecordFileReader
{
    /// <summary>
    /// Öffnet eine CSV-Datei und parst deren Zeilen ab der zweiten Zeile in Instanzen von <see cref="RankedItem"/>.
    /// </summary>
    /// <param name="path">Pfad der zu lesenden CSV-Datei.</param>
    /// <returns>Die <see cref="RankedItem"/>-Instanzen.</returns>
    public static IEnumerable<RankedItem> ReadRecords(string path)
    {
        // The whole file is read into memory at once, using the configured encoding. Because of
        // yield, this happens on the first enumeration and not on the call.
        var lines = File.ReadAllLines(path, Encoding.GetEncoding(Localizer.vx(-826634960)));
        var lineParts = default(string[]);
        var title = default(string);

        // Starts at index 1 so the header line is skipped. A file holding only a header yields
        // nothing.
        for (var i = 1; i < lines.Length; i++)
        {
            lineParts = Regex.Split(lines[i], Localizer.vx(-826635005), RegexOptions.Compiled);
            // Each line needs at least nine fields, or this throws. Surrounding quotes are
            // stripped from the ninth field only.
            title = lineParts[8].Trim('\"');

            // The first field must be an integer, or Convert throws and enumeration stops at that
            // line.
            yield return new RankedItem(Convert.ToInt32(lineParts[0]), title);
        }
    }
}
