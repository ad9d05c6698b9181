using System.Xml;

/// <summary>
/// Sada údajů o stranách: primární a sekundární záznam a kontaktní údaje.
/// </summary>
internal sealed class ConfigBundle
{
  private SummaryNode primary;
  private SummaryExporter secondary;
  private ContactInfo tertiary;

  public ConfigBundle(SummaryNode primary, SummaryExporter secondary, ContactInfo tertiary)
  {
    this.primary = primary;
    this.secondary = secondary;
    this.tertiary = tertiary;
  }

  /// <summary>
  /// Načte ze souboru XML stranu, jakou zapisuje export (<see cref="GetPrimaryXml"/>), jako primární
  /// záznam; sekundární záznam a kontaktní údaje převezme z uložených nastavení.
  /// </summary>
  /// <param name="path">Cesta k souboru.</param>
  /// <returns>Načtená sada.</returns>
  public static ConfigBundle ParseFile(string path)
  {
    XmlDocument document = new XmlDocument();
    // Bez resolveru se nenačítají externí entity ani DTD.
    document.XmlResolver = null;
    document.Load(path);
    SummaryNode node = new SummaryNode(null);
    node.LoadPart(document.DocumentElement);
    ConfigBundle stored = SettingsStore.LoadBundle();
    return new ConfigBundle(node, stored.GetSecondaryConfig(), stored.GetTertiaryConfig());
  }

  public SummaryNode GetPrimaryConfig()
  {
    return primary;
  }

  public SummaryExporter GetSecondaryConfig()
  {
    return secondary;
  }

  public ContactInfo GetTertiaryConfig()
  {
    return tertiary;
  }

  /// <summary>
  /// Vrací řádkový výpis primárního záznamu.
  /// </summary>
  public string GetPrimaryText()
  {
    return primary.GetDetail();
  }

  /// <summary>
  /// Vrací řádkový výpis sekundárního záznamu.
  /// </summary>
  public string GetSecondaryText()
  {
    return secondary.GetDetail();
  }

  /// <summary>
  /// Vrací dokument XML s primárním záznamem.
  /// </summary>
  public string GetPrimaryXml()
  {
    return primary.BuildText();
  }

  /// <summary>
  /// Vrací dokument XML se sekundárním záznamem.
  /// </summary>
  public string GetSecondaryXml()
  {
    return secondary.BuildText();
  }

  /// <summary>
  /// Vrací oddíl manifestu s oběma záznamy, primárním a za ním sekundárním.
  /// </summary>
  public string BuildFooter()
  {
    return primary.GetSummary() + secondary.GetSummary();
  }

  /// <summary>
  /// Vrací, zda oba záznamy obsahují povinné údaje.
  /// </summary>
  public bool IsComplete()
  {
    return primary.HasPart() && secondary.HasPart();
  }
}
