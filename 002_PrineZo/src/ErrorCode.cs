/// <summary>
/// Kódy chyb aplikace.
/// </summary>
public enum ErrorCode
{
  CertificateExpired,
  CertificateMissing,
  CertificateNotFound,
  ConfigurationValueMissing,
  CryptographicFailure,
  DatabaseMessage,
  DatabaseQueryFailed,
  DocumentNotLoaded,
  ERRATO_TIPO_DATABASE,
  ERRORE_APERTURA_DATABASE,
  ERRORE_ESECUZIONE_QUERY,
  InvalidSelection,
  IssdsCommunication,
  NoPrivateKey,
  NothingSelected,
  PrivateKeyExportFailed,
  PrivateKeyUnavailable,
  ProxyFault,
  TRANSAZIONE_GIA_APERTA,
  TRANSAZIONE_NON_APERTA,
  XmlSOAP,
  eErrorBadFormatData,
  eErrorResultSearching
}
