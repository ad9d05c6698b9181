/// <summary>
/// Část nastavení s primárním záznamem sady (<see cref="ConfigBundle"/>). Vlastní skryté texty
/// této části kód nemá; je to táž část jako <see cref="SummaryExporter"/>.
/// </summary>
internal sealed class SummaryNode : SummaryExporter
{
  public SummaryNode(RecordBase record)
    : base(record)
  {
  }
}
