/*
 * Builds and sends a SOAP 1.2 request carrying a WS-Security username token, then parses and
 * reports the response. Subclasses supply the body content through AppendBodyElement, which
 * CreateEnvelope calls last. Send clears the stored response, sets a certificate validation
 * callback for the whole process and posts the envelope. It then cuts the S:Envelope element out
 * of the reply text, loads it with a namespace manager and derives a ValidationResult from the
 * header Action nodes. AppendLog, WriteLog and subclass readers use that stored document and
 * manager, so they must run after a Send that found an envelope.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Třída pro obsluhu prostředí Webových služeb.
/// </summary>
public abstract class WebServiceClient
{
  private string endpointUrl = "";
  private string requestKey;
  private string proxyHost;
  private string requestUser;
  /// <summary>
  /// The port stays 0 until ParseProxy reads one. An address without a port leaves it unchanged.
  /// </summary>
  private int proxyPort;
  private XmlDocument responseDocument;
  private XmlNamespaceManager namespaceManager;
  /// <summary>
  /// This callback is shared by all instances and created once, on the first Send. Send assigns it
  /// to ServicePointManager, which affects every request in the process.
  /// </summary>
  private static RemoteCertificateValidationCallback certificateValidationCallback;

  public abstract void AppendBodyElement(XmlElement body);

  /// <summary>
  /// Vrací URL server.
  /// </summary>
  /// <returns>Url serveru pro webové služby.</returns>
  public string GetEndpointUrl()
  {
    return this.endpointUrl;
  }

  /// <summary>
  /// Nastavuje URL Server.
  /// </summary>
  /// <param name="value">Url serveru pro webové služby.</param>
  public void SetEndpointUrl(string value)
  {
    this.endpointUrl = value;
  }

  /// <summary>
  /// Vrací heslo pro přihlášení k webové službě.
  /// </summary>
  /// <returns>Heslo.</returns>
  public string GetRequestKey()
  {
    return this.requestKey;
  }

  /// <summary>
  /// Nastavuje heslo pro přihlášení k webové službě.
  /// </summary>
  /// <param name="value">Heslo.</param>
  public void SetRequestKey(string value)
  {
    this.requestKey = value;
  }

  /// <summary>
  /// Vrací přihlašovací jméno pro webovou službu.
  /// </summary>
  /// <returns>Přihlašovací jméno.</returns>
  public string GetRequestUser()
  {
    return this.requestUser;
  }

  /// <summary>
  /// Nastavuje přihlašovací jméno pro webovou službu.
  /// </summary>
  /// <param name="value">Přihlašovací jméno.</param>
  public void SetRequestUser(string value)
  {
    this.requestUser = value;
  }

  /// <summary>
  /// Vrací dokument SOAP obálky.
  /// </summary>
  /// <returns>Struktura soap zprávy.</returns>
  public XmlDocument GetResponseDocument()
  {
    return this.responseDocument;
  }

  /// <summary>
  /// Vrací namespace dokumentu SOAP obálky.
  /// </summary>
  /// <returns>Správce jmenných prostorů SOAP zprávy.</returns>
  public XmlNamespaceManager GetNamespaceManager()
  {
    return this.namespaceManager;
  }

  /// <summary>
  /// Nastavuje Proxy server na základě řetězce adrese proxy serveru.
  /// </summary>
  /// <param name="proxyAdress">URL adresa Proxy serveru. </param>
  public void ParseProxy(string proxyAdress)
  {
    if (proxyAdress != null && proxyAdress.Length > 0)
    {
      int schemeIndex = proxyAdress.ToLower().IndexOf("http://");
      int startIndex = schemeIndex == -1 ? 0 : schemeIndex + 7;
      int portIndex = proxyAdress.LastIndexOf(':');
      if (portIndex < startIndex)
        portIndex = -1;
      string host;
      if (portIndex < 0)
        host = proxyAdress.Substring(startIndex);
      else
        host = proxyAdress.Substring(startIndex, portIndex - startIndex);
      this.proxyHost = host;
      if (portIndex >= 0)
        this.proxyPort = Convert.ToInt32(proxyAdress.Substring(portIndex + 1));
    }
    else
    {
      // Null or empty input clears the host, so CreateRequest sets no explicit proxy.
      this.proxyHost = null;
      this.proxyPort = 0;
    }
  }

  /// <summary>
  /// Vypisování požadavků/odpovědí do richtextboxu.
  /// </summary>
  /// <param name="output">Zobrazovací komponenta.</param>
  /// <param name="info">Informace.</param>
  /// <param name="warning">Varování.</param>
  /// <param name="error">Chyby.</param>
  public void AppendLog(RichTextBox output, string info, string warning, string error)
  {
    output.AppendText(string.Format("{0}{0}-------***ODPOVĚĎ***-------{0}==========================={0}", Environment.NewLine));
    output.AppendText(string.Format("\t==========================={0}{0}", Environment.NewLine));
    // Each line shows the code attribute and the xmlns:a attribute, padded to 20 characters,
    // followed by the node text. A node without either attribute throws a NullReferenceException.
    foreach (XmlNode node in this.responseDocument.SelectNodes("/S:Envelope/S:Header/a:Action", this.namespaceManager))
    {
      if (node.LocalName != "Action")
        continue;
      output.AppendText(string.Format("{0}{1}{2}", TextHelpers.PadWithChar(string.Format("{0}\t{1}", node.Attributes["code"].Value, node.Attributes["xmlns:a"].Value), 20, ' '), node.InnerText, Environment.NewLine));
    }
    output.AppendText(string.Format("\t==========================={0}", Environment.NewLine));
    // An empty info string ends the output after the action lines, so no status section is
    // written. A null info throws here.
    if (info.Length <= 0)
      return;
    ValidationResult status = this.ParseStatus(this.responseDocument);
    output.AppendText(string.Format("{0}-------***STAV OBJEKTU***-------{0}", Environment.NewLine));
    output.AppendText(string.Format("\t==========================={0}{0}", Environment.NewLine));
    // Success and Informace print info, Warning prints warning, and any other status prints error.
    output.AppendText(string.Format("{0}{1}", status.GetStatus() == ResultStatus.Success || status.GetStatus() == ResultStatus.Informace ? info : (status.GetStatus() == ResultStatus.Warning ? warning : error), Environment.NewLine));
    output.AppendText(string.Format("\t==========================={0}", Environment.NewLine));
  }

  /// <summary>
  /// Zapsat soubor log obsahující SOAP požadavek/odpověď.
  /// </summary>
  /// <param name="handler">Třída pro ukládání souborů.</param>
  /// <param name="info">Informace.</param>
  public void WriteLog(ErrorHandler handler, string info)
  {
    // Writes the same action lines as AppendLog to the handler, without the status section, and
    // ends with an empty line.
    handler.Write(string.Format("***ODPOVĚĎ*** {0}", info));
    handler.Write("=========================== \t");
    foreach (XmlNode node in this.responseDocument.SelectNodes("/S:Envelope/S:Header/a:Action", this.namespaceManager))
    {
      if (node.LocalName != "Action")
        continue;
      handler.Write(string.Format("{0}{1}", TextHelpers.PadWithChar(string.Format("{0}\t{1}", node.Attributes["code"].Value, node.Attributes["xmlns:a"].Value), 20, ' '), node.InnerText));
    }
    handler.Write(string.Empty);
  }

  /// <summary>
  /// Vytvoření SOAP požadavku a příslušných hlavičkách.
  /// </summary>
  /// <returns>Požadavek webový.</returns>
  public HttpWebRequest CreateRequest()
  {
    HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(this.endpointUrl);
    // The request sends an empty SOAPAction header.
    httpWebRequest.Headers.Add("SOAPAction:");
    httpWebRequest.ContentType = "text/xml; charset=utf-8";
    httpWebRequest.Accept = "text/xml";
    httpWebRequest.Method = "POST";
    // A proxy is set only when ParseProxy stored a non-empty host; otherwise the request keeps its
    // default proxy settings.
    if (this.proxyHost != null && this.proxyHost.Length > 0)
      httpWebRequest.Proxy = new WebProxy(this.proxyHost, this.proxyPort);
    return httpWebRequest;
  }

  /// <summary>
  /// Builds the request document. The envelope declares the v2, ns3 and a prefixes, and a header
  /// holds wsse:Security with a UsernameToken. The body stays empty until the subclass fills it.
  /// </summary>
  private XmlDocument CreateEnvelope()
  {
    XmlDocument doc = new XmlDocument();
    XmlElement envelope = doc.CreateElement("S:Envelope", "http://www.w3.org/2003/05/soap-envelope");
    envelope.SetAttribute("xmlns:v2", "http://isds.czechpoint.cz/as/commontypes/v20");
    envelope.SetAttribute("xmlns:ns3", "http://isds.czechpoint.cz/as/messagetypes/v20");
    envelope.SetAttribute("xmlns:a", "http://www.w3.org/2005/08/addressing");
    doc.AppendChild(envelope);
    XmlElement header = doc.CreateElement("S:Header", "http://www.w3.org/2003/05/soap-envelope");
    envelope.AppendChild(header);
    XmlElement security = doc.CreateElement("wsse:Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
    // mustUnderstand sits in the SOAP 1.2 envelope namespace, so the receiver must process the
    // security header or return a fault.
    security.SetAttribute("mustUnderstand", "http://www.w3.org/2003/05/soap-envelope", "1");
    security.SetAttribute("xmlns:wsu", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
    header.AppendChild(security);
    XmlElement usernameToken = doc.CreateElement("wsse:UsernameToken", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
    usernameToken.SetAttribute("Id", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd", "UsernameToken-1");
    security.AppendChild(usernameToken);
    XmlElement username = doc.CreateElement("wsse:Username", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
    username.InnerText = this.requestUser;
    usernameToken.AppendChild(username);
    XmlElement password = doc.CreateElement("wsse:Password", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
    password.SetAttribute("Type", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText");
    // The key goes into the envelope unchanged, with the PasswordText type.
    password.InnerText = this.requestKey;
    usernameToken.AppendChild(password);
    XmlElement body = doc.CreateElement("S:Body", "http://www.w3.org/2003/05/soap-envelope");
    envelope.AppendChild(body);
    // AppendBodyElement runs after the body is attached to the document, so subclasses can create
    // elements through parent.OwnerDocument.
    AppendBodyElement(body);
    return doc;
  }

  /// <summary>
  /// Starts at Success, so a reply without Action nodes counts as success, and then adjusts the
  /// status node by node. It reads the level from each node's xmlns:a attribute.
  /// </summary>
  private ValidationResult ParseStatus(XmlDocument doc)
  {
    ValidationResult result = new ValidationResult();
    XmlNodeList nodes = doc.SelectNodes("/S:Envelope/S:Header/a:Action", this.namespaceManager);
    result.SetStatus(ResultStatus.Success);
    foreach (XmlNode node in nodes)
    {
      if (node.LocalName != "Action")
        continue;
      string level = node.Attributes["xmlns:a"].Value;
      // Error is never lowered back to Warning or Informace. A later INFO node does overwrite an
      // earlier Warning, because the status comes from the order of the nodes.
      if (level == "WARNING" && result.GetStatus() != ResultStatus.Error)
        result.SetStatus(ResultStatus.Warning);
      else if (level == "ERROR")
        result.SetStatus(ResultStatus.Error);
      else if (level == "INFO")
      {
        // The code attribute is converted only for INFO nodes, and a non-numeric code throws
        // FormatException. Code 206 marks the result partial and stores the node text. For
        // example, an INFO 206 node after an ERROR node leaves the status at Error but still sets
        // the partial flag.
        int code = Convert.ToInt32(node.Attributes["code"].Value);
        if (result.GetStatus() != ResultStatus.Error)
          result.SetStatus(ResultStatus.Informace);
        if (code == 206)
        {
          result.SetPartial(true);
          result.SetPartialMessage(node.InnerText);
        }
      }
    }
    return result;
  }

  /// <summary>
  /// Parses the fragment as a standalone document with external resolution off and looks for an
  /// Action element whose text is CertificateExpired. The XPath has no prefixes, so it matches only
  /// elements in no namespace. Malformed input throws XmlException, which Send catches.
  /// </summary>
  private bool IsCertificateExpired(string fje)
  {
    XmlDocument xmlDocument = new XmlDocument();
    xmlDocument.XmlResolver = null;
    xmlDocument.LoadXml(fje);
    foreach (XmlNode selectNode in xmlDocument.SelectNodes("/Envelope/Header/Action"))
    {
      if (selectNode.InnerText == "CertificateExpired")
        return true;
    }
    return false;
  }

  /// <summary>
  /// Odešle požadavek na webovou službu, získá SOAP odpověď a zpracuje chyby.
  /// </summary>
  /// <returns>Odpověď webové služby.</returns>
  public ValidationResult Send()
  {
    ValidationResult result = new ValidationResult();
    Encoding encoding = Encoding.GetEncoding("utf-8");
    string txt = null;
    try
    {
      // The previous response is cleared first, so after a failure the getters return null.
      this.responseDocument = null;
      this.namespaceManager = null;
      if (WebServiceClient.certificateValidationCallback == null)
        WebServiceClient.certificateValidationCallback = new RemoteCertificateValidationCallback(WebServiceClient.ValidateServerCertificate);
      // This runs on every Send, so the process-wide callback is set again even if other code
      // changed it.
      ServicePointManager.ServerCertificateValidationCallback = WebServiceClient.certificateValidationCallback;
      HttpWebRequest request = CreateRequest();
      XmlDocument doc = CreateEnvelope();
      using (Stream requestStream = request.GetRequestStream())
      {
        doc.Save(requestStream);
        requestStream.Close();
      }
      using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
      {
        // The reader decodes UTF-8 unless a byte order mark names another encoding.
        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding, true))
        {
          txt = streamReader.ReadToEnd();
          streamReader.Close();
          try
          {
            // Only the S:Envelope element is kept, which depends on the server using the S prefix.
            // For example, envelopeStart 40 and envelopeEnd 900 give Substring(40, 873), which
            // ends right after the 13-character closing tag.
            int envelopeStart = txt.IndexOf("<S:Envelope");
            int envelopeEnd = txt.IndexOf("</S:Envelope>");
            // If either marker is missing, no document is loaded and Send returns the newly
            // constructed ValidationResult.
            if (envelopeStart >= 0 && envelopeEnd >= 0)
            {
              this.responseDocument = new XmlDocument();
              this.responseDocument.XmlResolver = null;
              string xml = txt.Substring(envelopeStart, envelopeEnd + 13 - envelopeStart);
              this.responseDocument.LoadXml(xml);
              // These prefixes serve the XPath queries here and in subclasses. ns3, ns4 and ns5
              // map to the same message-types namespace, and a and ns6 both map to addressing.
              this.namespaceManager = new XmlNamespaceManager(this.responseDocument.NameTable);
              this.namespaceManager.AddNamespace("S", "http://www.w3.org/2003/05/soap-envelope");
              this.namespaceManager.AddNamespace("v2", "http://isds.czechpoint.cz/as/commontypes/v20");
              this.namespaceManager.AddNamespace("ns3", "http://isds.czechpoint.cz/as/messagetypes/v20");
              this.namespaceManager.AddNamespace("ns4", "http://isds.czechpoint.cz/as/messagetypes/v20");
              this.namespaceManager.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
              this.namespaceManager.AddNamespace("ns5", "http://isds.czechpoint.cz/as/messagetypes/v20");
              this.namespaceManager.AddNamespace("ns6", "http://www.w3.org/2005/08/addressing");
              result = ParseStatus(this.responseDocument);
            }
          }
          catch (Exception ex)
          {
            // Load and parse failures, including those from ParseStatus, become XmlSOAP errors
            // with the raw reply text attached.
            throw new FailedStatusSource(ErrorCode.XmlSOAP, string.Format(Messages.ResourceString9(), new object[0]), ex, txt);
          }
        }
        response.Close();
      }
    }
    catch (WebException ex1)
    {
      // HTTP error statuses arrive as ProtocolError with the response attached. The body is read
      // to look for an expired-certificate notice inside an h3 element.
      if (ex1.Status == WebExceptionStatus.ProtocolError)
      {
        HttpWebResponse response = (HttpWebResponse) ex1.Response;
        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding, true))
        {
          txt = streamReader.ReadToEnd();
          streamReader.Close();
          int num1 = txt.IndexOf("<h3>");
          int num2 = txt.IndexOf("</h3>");
          bool flag = false;
          if (num1 >= 0 && num2 >= 0)
          {
            // Takes the text from <h3> through the end of </h3> and parses it as XML. Text that
            // does not parse counts as no expired certificate, so the message below still follows.
            string str = txt.Substring(num1, num2 + 5 - num1);
            try
            {
              flag = IsCertificateExpired(str);
            }
            catch (XmlException)
            {
            }
          }
          // An expired certificate gives the CertificateExpired code. Any other HTTP error gives
          // ProxyFault, with the URL, proxy host and HTTP status in the message.
          if (flag)
            throw new FailedStatusSource(ErrorCode.CertificateExpired, string.Format(Messages.ResourceString5(), new object[0]));
          throw new FailedStatusSource(ErrorCode.ProxyFault, string.Format("{0} (URL: {1}, proxy: {2}, HTTP {3}: {4})", ex1.Message, this.endpointUrl, this.proxyHost, response.StatusCode, response.StatusDescription), ex1);
        }
      }
      // Failures without an HTTP response, such as timeouts or name resolution errors, also become
      // ProxyFault and report the WebException status.
      throw new FailedStatusSource(ErrorCode.ProxyFault, string.Format("{0} (URL: {1}, proxy: {2}, stav: {3})", ex1.Message, this.endpointUrl, this.proxyHost, ex1.Status.ToString()), ex1);
    }
    catch (FailedStatusSource ex)
    {
      // FailedStatusSource thrown by the inner parsing block passes through here, so the general
      // handler below does not wrap it again.
      throw ex;
    }
    catch (Exception ex)
    {
      // Any other exception becomes IssdsCommunication, with the URL and proxy host in the
      // message.
      throw new FailedStatusSource(ErrorCode.IssdsCommunication, string.Format("{0} (URL: {1}, proxy: {2})", ex.Message, this.endpointUrl, this.proxyHost), ex);
    }
    return result;
  }

  private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
  {
    // The server certificate is accepted only when the platform reported no policy errors for it.
    return sslPolicyErrors == SslPolicyErrors.None;
  }
}
