using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Xml;
using PrineZo.Properties;

/// <summary>
/// Uživatelská nastavení aplikace: adresy služeb, přihlašovací údaje, certifikát, údaje o stranách
/// a připojení k databázi. Hodnoty drží <see cref="Settings"/> (výchozí hodnoty v jeho atributech,
/// uložené v uživatelském user.config); hesla se ukládají v kódování Base64.
/// </summary>
internal static class SettingsStore
{
  /// <summary>
  /// Znovu načte uložená nastavení; neuložené změny se zahodí.
  /// </summary>
  public static void LoadConfig()
  {
    Settings.Default.Reload();
  }

  /// <summary>
  /// Uloží nastavení do uživatelského konfiguračního souboru.
  /// </summary>
  public static void SaveConfig()
  {
    // Mono writes a setting that was never assigned as an empty value, so each one is assigned
    // its current value (the default, if not set) before saving.
    foreach (SettingsProperty property in Settings.Default.Properties)
      Settings.Default[property.Name] = Settings.Default[property.Name];
    Settings.Default.Save();
  }

  /// <summary>
  /// Vrací adresu služby WSGP.
  /// </summary>
  public static string GetWsgpServiceUrl()
  {
    return Settings.Default.WsgpServiceUrl;
  }

  /// <summary>
  /// Vrací adresu vyhledávací služby katastru.
  /// </summary>
  public static string GetCadastreSearchUrl()
  {
    return Settings.Default.CadastreSearchUrl;
  }

  /// <summary>
  /// Vrací adresu účtové služby katastru.
  /// </summary>
  public static string GetCadastreAccountUrl()
  {
    return Settings.Default.CadastreAccountUrl;
  }

  /// <summary>
  /// Vrací naposledy zadané číslo požadavku.
  /// </summary>
  public static string GetRequestNumber()
  {
    return Settings.Default.RequestNumber;
  }

  public static void SetRequestNumber(string value)
  {
    Settings.Default.RequestNumber = value;
  }

  /// <summary>
  /// Vrací přihlašovací jméno ke službám.
  /// </summary>
  public static string GetLogin()
  {
    return Settings.Default.Login;
  }

  public static void SetLogin(string value)
  {
    Settings.Default.Login = value;
  }

  /// <summary>
  /// Vrací heslo ke službám (uložené v Base64).
  /// </summary>
  public static string GetPassword()
  {
    return Decode(Settings.Default.Password);
  }

  public static void SetPassword(string value)
  {
    Settings.Default.Password = Encode(value);
  }

  /// <summary>
  /// Vrací cestu k souboru certifikátu.
  /// </summary>
  public static string GetCertificatePath()
  {
    return Settings.Default.CertificatePath;
  }

  public static void SetCertificatePath(string value)
  {
    Settings.Default.CertificatePath = value;
  }

  /// <summary>
  /// Vrací heslo certifikátu (uložené v Base64).
  /// </summary>
  public static string GetCertificatePassword()
  {
    return Decode(Settings.Default.CertificatePassword);
  }

  public static void SetCertificatePassword(string value)
  {
    Settings.Default.CertificatePassword = Encode(value);
  }

  /// <summary>
  /// Vrací, zda se heslo certifikátu ukládá.
  /// </summary>
  public static bool GetCertificatePasswordSaved()
  {
    return Settings.Default.CertificatePasswordSaved;
  }

  public static void SetCertificatePasswordSaved(bool value)
  {
    Settings.Default.CertificatePasswordSaved = value;
  }

  /// <summary>
  /// Vrací druh databáze.
  /// </summary>
  public static DatabaseKind GetDatabaseKind()
  {
    return Settings.Default.DatabaseKind;
  }

  /// <summary>
  /// Vrací připojovací řetězec ODBC.
  /// </summary>
  public static string GetConnectionString()
  {
    return Settings.Default.OdbcConnectionString;
  }

  /// <summary>
  /// Vrací uložené údaje o stranách. Dokud nejsou uloženy, vrací sadu s prázdnými záznamy podle
  /// výchozí volby formuláře (první strana firma, druhá osoba, jejíž stránku 11 průvodce ukazuje)
  /// a prázdnými kontaktními údaji.
  /// </summary>
  public static ConfigBundle LoadBundle()
  {
    string text = Settings.Default.PartyBundle;
    if (string.IsNullOrEmpty(text))
    {
      return new ConfigBundle(new SummaryNode(EmptyPerson()), new SummaryExporter(EmptyRecord()),
        new ContactInfo(string.Empty, string.Empty, string.Empty, string.Empty));
    }
    XmlDocument document = new XmlDocument();
    document.XmlResolver = null;
    document.LoadXml(text);
    XmlElement root = document.DocumentElement;
    XmlNodeList contact = root.SelectNodes("contact/field");
    return new ConfigBundle(new SummaryNode(ReadRecord(root.SelectSingleNode("primary"))),
      new SummaryExporter(ReadRecord(root.SelectSingleNode("secondary"))),
      new ContactInfo(contact[0].InnerText, contact[1].InnerText, contact[2].InnerText, contact[3].InnerText));
  }

  /// <summary>
  /// Uloží údaje o stranách do nastavení (uloží je na disk až <see cref="SaveConfig"/>).
  /// </summary>
  public static void SaveBundle(ConfigBundle bundle)
  {
    StringBuilder text = new StringBuilder();
    XmlWriterSettings settings = new XmlWriterSettings();
    settings.OmitXmlDeclaration = true;
    using (XmlWriter writer = XmlWriter.Create(text, settings))
    {
      writer.WriteStartElement("bundle");
      WriteRecord(writer, "primary", bundle.GetPrimaryConfig().GetPart());
      WriteRecord(writer, "secondary", bundle.GetSecondaryConfig().GetPart());
      writer.WriteStartElement("contact");
      ContactInfo contact = bundle.GetTertiaryConfig();
      WriteFields(writer, new string[] { contact.GetFirst(), contact.GetSecond(), contact.GetThird(), contact.GetFourth() });
      writer.WriteEndElement();
      writer.WriteEndElement();
    }
    Settings.Default.PartyBundle = text.ToString();
  }

  private static RecordBase EmptyRecord()
  {
    return new LabeledCommand(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
      string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
  }

  /// <summary>
  /// Prázdná osoba; datum (dnešní) je zapsáno týmž formátem, jímž je formulář čte.
  /// </summary>
  private static RecordBase EmptyPerson()
  {
    string e = string.Empty;
    return new PersonName(e, e, e, e, DateTime.Today.ToString(Localizer.vx(-826625037)), e, e, e, e, e, e, e, e, e, e, e);
  }

  /// <summary>
  /// Zapíše záznam jako prvek s atributem druhu a poli v pořadí konstruktoru.
  /// </summary>
  private static void WriteRecord(XmlWriter writer, string name, RecordBase record)
  {
    writer.WriteStartElement(name);
    List<string> fields = new List<string>();
    PersonName person = record as PersonName;
    if (person != null)
    {
      writer.WriteAttributeString("kind", "person");
      fields.AddRange(new string[] { person.GetAlias(), person.GetFirstName(), person.GetLastName(), person.GetNickname(), person.GetSuffix(), person.GetPrefix() });
    }
    else
    {
      LabeledCommand command = (LabeledCommand)record;
      writer.WriteAttributeString("kind", "company");
      fields.AddRange(new string[] { command.GetTitle2(), command.GetCommand(), command.GetArgument() });
    }
    fields.AddRange(new string[] { record.GetCode(), record.GetTitle(), record.GetAuthor(), record.GetPath(), record.GetNotes(),
      record.GetStatus(), record.GetOwner(), record.GetDate(), record.GetRegion(), record.GetReference() });
    WriteFields(writer, fields.ToArray());
    writer.WriteEndElement();
  }

  private static void WriteFields(XmlWriter writer, string[] fields)
  {
    foreach (string field in fields)
      writer.WriteElementString("field", field ?? string.Empty);
  }

  private static RecordBase ReadRecord(XmlNode node)
  {
    XmlNodeList list = node.SelectNodes("field");
    string[] f = new string[list.Count];
    for (int i = 0; i < list.Count; i++)
      f[i] = list[i].InnerText;
    if (node.Attributes["kind"].Value == "person")
      return new PersonName(f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10], f[11], f[12], f[13], f[14], f[15]);
    return new LabeledCommand(f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10], f[11], f[12]);
  }

  private static string Encode(string value)
  {
    return Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? string.Empty));
  }

  private static string Decode(string value)
  {
    if (string.IsNullOrEmpty(value))
      return string.Empty;
    return Encoding.UTF8.GetString(Convert.FromBase64String(value));
  }
}
