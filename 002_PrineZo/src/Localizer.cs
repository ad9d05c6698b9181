// The application's user-facing strings, XML names, XPath expressions and SQL are hidden in the
// original build: every text is reached through a numeric id (Localizer) or a numbered resource
// accessor (Messages), and the hidden text is not in this repository. The strings are not decoded
// here: each accessor returns only a marker built from its id ("#" + id, "#ResourceStringN"), so a
// step that needs the hidden text fails at that point.
using System.Globalization;

/// <summary>
/// Vrací skryté texty podle jejich číselného identifikátoru.
/// </summary>
internal static class Localizer
{
  /// <summary>
  /// Vrací skrytý text s daným identifikátorem (nedekódovaný: "#" a identifikátor).
  /// </summary>
  /// <param name="id">Identifikátor textu.</param>
  /// <returns>Značka skrytého textu.</returns>
  public static string vx(int id)
  {
    return GetString(id);
  }

  /// <summary>
  /// Vrací skrytý text s daným identifikátorem (nedekódovaný: "#" a identifikátor).
  /// </summary>
  /// <param name="id">Identifikátor textu.</param>
  /// <returns>Značka skrytého textu.</returns>
  public static string GetString(int id)
  {
    return "#" + id.ToString(CultureInfo.InvariantCulture);
  }
}

/// <summary>
/// Skryté texty zpráv; každý přístup vrací jen značku svého jména.
/// </summary>
internal static class Messages
{
  public static string ResourceString1()
  {
    return "#ResourceString1";
  }

  public static string ResourceString3()
  {
    return "#ResourceString3";
  }

  public static string ResourceString4()
  {
    return "#ResourceString4";
  }

  public static string ResourceString5()
  {
    return "#ResourceString5";
  }

  public static string ResourceString6()
  {
    return "#ResourceString6";
  }

  public static string ResourceString7()
  {
    return "#ResourceString7";
  }

  public static string ResourceString8()
  {
    return "#ResourceString8";
  }

  public static string ResourceString9()
  {
    return "#ResourceString9";
  }

  public static string ResourceString11()
  {
    return "#ResourceString11";
  }

  public static string ResourceString12()
  {
    return "#ResourceString12";
  }

  public static string ResourceString13()
  {
    return "#ResourceString13";
  }

  public static string ResourceString14()
  {
    return "#ResourceString14";
  }

  public static string ResourceString15()
  {
    return "#ResourceString15";
  }

  public static string ResourceString16()
  {
    return "#ResourceString16";
  }

  public static string ResourceString17()
  {
    return "#ResourceString17";
  }

  public static string ResourceString19()
  {
    return "#ResourceString19";
  }

  public static string ResourceString20()
  {
    return "#ResourceString20";
  }

  public static string ResourceString24()
  {
    return "#ResourceString24";
  }

  public static string ResourceString30()
  {
    return "#ResourceString30";
  }

  public static string ResourceString31()
  {
    return "#ResourceString31";
  }

  public static string ResourceString32()
  {
    return "#ResourceString32";
  }

  public static string ResourceString33()
  {
    return "#ResourceString33";
  }

  public static string ResourceString36()
  {
    return "#ResourceString36";
  }

  public static string ResourceString37()
  {
    return "#ResourceString37";
  }

  public static string ResourceString38()
  {
    return "#ResourceString38";
  }

  public static string ResourceString40()
  {
    return "#ResourceString40";
  }
}
