using System;
using System.Windows.Forms;

/// <summary>
/// Hauptfenster.
/// </summary>
public sealed partial class MainForm : Form
{
    /// <summary>
    /// Repräsentiert eine Auswahloption.
    /// </summary>
    internal sealed partial class ComboOption
    {
        /// <summary>
        /// Gibt die Zeichenfolgendarstellung dieser Instanz zurück.
        /// </summary>
        /// <returns>Die Zeichenfolgendarstellung dieser Instanz.</returns>
        public override String ToString()
        {
            // This text is what a ComboBox shows for the option, so the format string decides the
            // visible label.
            return string.Format(Localizer.vx(-826632910), display);
        }
    }

    /// <summary>
    /// Repräsentiert einen nummerierten Eintrag in einer Auswahl.
    /// </summary>
    internal sealed class EntryOption
    {
        /// <summary>
        /// Set once in the constructor. GetEntry hands out this same instance, so changes made
        /// through it show up in the label.
        /// </summary>
        private NumberedEntry entry;

        /// <summary>
        /// Erstellt ein neues <see cref="EntryOption"/>-Objekt.
        /// </summary>
        /// <param name="value">Der repräsentierte Eintrag.</param>
        public EntryOption(NumberedEntry value)
        {
            entry = value;
        }

        /// <summary>
        /// Gibt die Beschriftung des repräsentierten Eintrags zurück.
        /// </summary>
        /// <returns>Die Beschriftung des repräsentierten Eintrags.</returns>
        public string GetEntryLabel()
        {
            return entry.GetLabel();
        }

        /// <summary>
        /// Gibt die Nummer des repräsentierten Eintrags zurück.
        /// </summary>
        /// <returns>Die Nummer des repräsentierten Eintrags.</returns>
        public long GetEntryId()
        {
            return entry.GetId();
        }

        /// <summary>
        /// Gibt den repräsentierten Eintrag zurück.
        /// </summary>
        /// <returns>Der repräsentierte Eintrag.</returns>
        public NumberedEntry GetEntry()
        {
            return entry;
        }

        /// <summary>
        /// Gibt die Zeichenfolgendarstellung dieser Instanz zurück.
        /// </summary>
        /// <returns>Die Zeichenfolgendarstellung dieser Instanz.</returns>
        public override String ToString()
        {
            // Uses the same format string as ComboOption, so both kinds of option look alike in a
            // list.
            return string.Format(Localizer.vx(-826632910), entry.GetLabel());
        }
    }
}
