using System.Text;

/// <summary>
/// Záznam firmy: název, sídlo a doplněk vedle deseti společných polí <see cref="RecordBase"/>.
/// </summary>
internal sealed class LabeledCommand : RecordBase
{
  private string title2;
  private string command;
  private string argument;

  /// <summary>
  /// Prázdný záznam; pole naplní <see cref="RecordBase.LoadFields"/>.
  /// </summary>
  public LabeledCommand()
    : base(null, null, null, null, null, null, null, null, null, null)
  {
  }

  public LabeledCommand(string title2, string command, string argument, string base1, string base2, string base3, string base4, string base5, string base6, string base7, string base8, string base9, string base10)
    : base(base1, base2, base3, base4, base5, base6, base7, base8, base9, base10)
  {
    this.title2 = title2;
    this.command = command;
    this.argument = argument;
  }

  /// <summary>
  /// Vrací klíč druhu záznamu, týž, jímž formulář volí blok polí firmy.
  /// </summary>
  public override string GetCategory()
  {
    return Localizer.vx(-826620713);
  }

  public string GetTitle2()
  {
    return title2;
  }

  public string GetCommand()
  {
    return command;
  }

  public string GetArgument()
  {
    return argument;
  }

  /// <summary>
  /// Název firmy a za ním souhrn společných polí, obalený týmiž texty jako u
  /// <see cref="PersonName"/>.
  /// </summary>
  public override string GetDisplayName()
  {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append(title2);
    stringBuilder.Append(Localizer.vx(-826620680));
    stringBuilder.Append(BuildSummary());
    stringBuilder.Append(Localizer.vx(-826620729));
    return stringBuilder.ToString();
  }
}
