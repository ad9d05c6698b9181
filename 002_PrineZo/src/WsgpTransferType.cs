/// <summary>
/// Druh přenosu v průvodci dokumentu (WSGP). Hodnoty jsou čísla režimů kroků
/// (<c>MainForm.ActionStep.GetMode()</c>) průvodce dokumentu.
/// </summary>
public enum WsgpTransferType
{
  DataProvision = 1,
  Connect = 2,
  ServerAnnouncement = 3,
  Bind = 4,
  Unbind = 5,
  Results = 7,
  Disconnect = 8,
  ListRequest = 9
}
