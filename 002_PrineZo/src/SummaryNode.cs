using System;
using System.Text;

/// <summary>
/// Část nastavení s primárním záznamem sady (<see cref="ConfigBundle"/>). Vlastní skryté texty
/// této části kód nemá; používá tytéž jako <see cref="SummaryExporter"/>.
/// </summary>
internal sealed class SummaryNode : ConfigurationPart
{
  public SummaryNode(RecordBase record)
    : base(record)
  {
  }

  public override String GetCaption()
  {
    return Localizer.vx(-826620301);
  }

  /// <summary>
  /// Podrobný zápis záznamu obalený pevným počátečním a koncovým textem.
  /// </summary>
  public override String GetSummary()
  {
    StringBuilder ret = new StringBuilder(Localizer.vx(-826620292));
    ret.Append(GetPart().ToDetailString());
    ret.Append(Localizer.vx(-826620337));
    return ret.ToString();
  }

  public override String GetDetail()
  {
    return GetPart().ToLines();
  }
}
