// Stand-in for three outside services that 002_PrineZo calls and that cannot be reached here:
//  - the cadastre search service (WCF client PrineZo.CuzkVyhledat.vyhledatClient, SOAP 1.1):
//    operations najdiParcelu and najdiRizeni, served at /vyhledat;
//  - the cadastre account service (WCF client PrineZo.CuzkUcet.ucetClient): operation zmenHeslo,
//    served at /ucet;
//  - the WSGP service (WebServiceClient subclasses, SOAP 1.2 with a wsse:UsernameToken): the
//    request whose content is plain in the code (EntryReader's v2:requestType), served at /wsgp.
// Only the operations the client calls are served. Every answer is computed from the request and
// the data file (parcels, proceedings, accounts, WSGP message details); a changed password is kept
// in memory for as long as the program runs.
//
// Usage: dotnet ServiceStub.dll <port> <datafile>   (listens on http://127.0.0.1:<port>/)

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace ServiceStub
{
  internal static class Program
  {
    private const string Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
    private const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";
    private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
    private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
    private const string Wsa = "http://www.w3.org/2005/08/addressing";
    private const string VyhledatTypes = "http://katastr.cuzk.cz/vyhledat/types/v2.9";
    private const string UcetTypes = "http://katastr.cuzk.cz/ucet/types/v2.9";
    private const string CommonTypes = "http://katastr.cuzk.cz/commonTypes/v2.9";

    // Element order of ParcelaType and RizeniType (XmlElement Order in ParcelaType.cs); only
    // the plain fields are served.
    private static readonly string[] ParcelFields = { "idParcely", "parcelaType", "katuzeKod", "katuzePuv", "kmenoveCislo", "poddeleniCisla", "dil", "zpUrVyKod", "typZE", "drupozKod", "zpuvypaKod", "typ", "vymera", "lvId", "druhCislovaniPar" };
    private static readonly string[] ProceedingFields = { "idRizeni", "praresKod", "rizeniTyp", "poradoveCislo", "rok", "extIdentifikace" };

    private static readonly object Sync = new object();
    private static List<Dictionary<string, string>> parcels;
    private static List<Dictionary<string, string>> proceedings;
    private static List<Dictionary<string, string>> messages;
    private static Dictionary<string, string> accounts;

    private static int Main(string[] args)
    {
      if (args.Length != 2 || !int.TryParse(args[0], out int port))
      {
        Console.Error.WriteLine("usage: dotnet ServiceStub.dll <port> <datafile>");
        return 2;
      }
      LoadData(args[1]);
      HttpListener listener = new HttpListener();
      listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
      listener.Start();
      Console.WriteLine("ServiceStub listening on http://127.0.0.1:{0}/ (vyhledat, ucet, wsgp); data {1}", port, Path.GetFullPath(args[1]));
      while (true)
      {
        HttpListenerContext context = listener.GetContext();
        System.Threading.ThreadPool.QueueUserWorkItem(_ => Handle(context));
      }
    }

    private static void LoadData(string path)
    {
      XmlDocument doc = new XmlDocument { XmlResolver = null };
      doc.Load(path);
      parcels = ReadRows(doc, "/data/parcels/parcel");
      proceedings = ReadRows(doc, "/data/proceedings/proceeding");
      messages = ReadRows(doc, "/data/messages/message");
      accounts = new Dictionary<string, string>(StringComparer.Ordinal);
      foreach (Dictionary<string, string> account in ReadRows(doc, "/data/accounts/account"))
        accounts[account["login"]] = account["password"];
    }

    private static List<Dictionary<string, string>> ReadRows(XmlDocument doc, string xpath)
    {
      List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
      foreach (XmlElement element in doc.SelectNodes(xpath))
      {
        Dictionary<string, string> row = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (XmlAttribute attribute in element.Attributes)
          row[attribute.Name] = attribute.Value;
        rows.Add(row);
      }
      return rows;
    }

    private static void Handle(HttpListenerContext context)
    {
      string path = context.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
      string action = context.Request.Headers["SOAPAction"] ?? string.Empty;
      string scheme = (context.Request.Headers["Authorization"] ?? "none").Split(' ')[0];
      Console.WriteLine("{0:HH:mm:ss} {1} {2} SOAPAction={3} Authorization={4}", DateTime.Now, context.Request.HttpMethod, path, action, scheme);
      try
      {
        if (context.Request.HttpMethod != "POST")
        {
          Send(context, 405, "text/plain; charset=utf-8", "POST a SOAP envelope to /vyhledat, /ucet or /wsgp.");
          return;
        }
        string body;
        using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
          body = reader.ReadToEnd();
        XmlDocument request = new XmlDocument { XmlResolver = null };
        request.LoadXml(body);
        XmlElement envelope = request.DocumentElement;
        if (envelope == null || envelope.LocalName != "Envelope" || (envelope.NamespaceURI != Soap11 && envelope.NamespaceURI != Soap12))
        {
          Send(context, 400, "text/plain; charset=utf-8", "Not a SOAP envelope.");
          return;
        }
        if (path == "/vyhledat")
          HandleCadastre(context, request, false);
        else if (path == "/ucet")
          HandleCadastre(context, request, true);
        else if (path == "/wsgp")
          HandleWsgp(context, request);
        else
          Send(context, 404, "text/plain; charset=utf-8", "Unknown endpoint " + path);
      }
      catch (XmlException ex)
      {
        Send(context, 400, "text/plain; charset=utf-8", "Request is not well-formed XML: " + ex.Message);
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine(ex);
        try { Send(context, 500, "text/plain; charset=utf-8", ex.Message); } catch { }
      }
    }

    // ---- credentials -------------------------------------------------------------------------

    /// <summary>
    /// Login and password from a wsse:UsernameToken in the SOAP header, else from HTTP Basic
    /// authorization; null when the request carries neither.
    /// </summary>
    private static string[] GetCredentials(HttpListenerContext context, XmlDocument request)
    {
      XmlElement token = Descendant(request.DocumentElement, "UsernameToken", Wsse);
      if (token != null)
      {
        XmlElement user = Descendant(token, "Username", Wsse);
        XmlElement password = Descendant(token, "Password", Wsse);
        return new[] { user == null ? string.Empty : user.InnerText, password == null ? string.Empty : password.InnerText };
      }
      string authorization = context.Request.Headers["Authorization"];
      if (authorization != null && authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
      {
        string pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
        int colon = pair.IndexOf(':');
        return colon < 0 ? new[] { pair, string.Empty } : new[] { pair.Substring(0, colon), pair.Substring(colon + 1) };
      }
      return null;
    }

    private static bool CheckAccount(string[] credentials)
    {
      lock (Sync)
        return credentials != null && accounts.TryGetValue(credentials[0], out string password) && password == credentials[1];
    }

    // ---- cadastre search and account services (WCF clients) ----------------------------------

    private static void HandleCadastre(HttpListenerContext context, XmlDocument request, bool account)
    {
      string soapNs = request.DocumentElement.NamespaceURI;
      XmlElement operation = FirstChildElement(FirstChild(request.DocumentElement, "Body", soapNs));
      string[] credentials = GetCredentials(context, request);
      if (credentials == null)
      {
        // No credentials at all: challenge, as an HTTP Basic client sends them only after a 401.
        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"" + (account ? "ucet" : "vyhledat") + "\"");
        Send(context, 401, "text/plain; charset=utf-8", "Authorization required.");
        return;
      }
      if (operation == null)
      {
        SendFault(context, request, "Client", "The SOAP body holds no request.");
        return;
      }
      bool valid = CheckAccount(credentials);
      if (account && operation.LocalName == "ZmenHesloRequest")
      {
        ZmenHeslo(context, request, operation, credentials, valid);
        return;
      }
      if (!valid)
      {
        // HTTP Basic is refused as HTTP refuses it; a UsernameToken is refused with a fault.
        if (Descendant(request.DocumentElement, "UsernameToken", Wsse) == null)
        {
          context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"" + (account ? "ucet" : "vyhledat") + "\"");
          Send(context, 401, "text/plain; charset=utf-8", "Invalid login or password.");
        }
        else
          SendFault(context, request, "Client", "Neplatné přihlašovací jméno nebo heslo.");
        return;
      }
      if (!account && operation.LocalName == "NajdiParceluRequest")
        NajdiParcelu(context, request, operation);
      else if (!account && operation.LocalName == "NajdiRizeniRequest")
        NajdiRizeni(context, request, operation);
      else
        SendFault(context, request, "Client", "Operation " + operation.LocalName + " is not served by this stand-in.");
    }

    /// <summary>Request items (choice elements) as name/value pairs in request order.</summary>
    private static List<KeyValuePair<string, string>> Items(XmlElement operation)
    {
      List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
      foreach (XmlNode node in operation.ChildNodes)
        if (node is XmlElement element)
          items.Add(new KeyValuePair<string, string>(element.LocalName, element.InnerText.Trim()));
      return items;
    }

    private static string Field(Dictionary<string, string> row, string name)
    {
      return row.TryGetValue(name, out string value) ? value : string.Empty;
    }

    /// <summary>Compares two numbers given as text (leading zeros ignored); other text as is.</summary>
    private static bool SameValue(string a, string b)
    {
      if (long.TryParse(a, out long x) && long.TryParse(b, out long y))
        return x == y;
      return string.Equals(a, b, StringComparison.Ordinal);
    }

    private static void NajdiParcelu(HttpListenerContext context, XmlDocument request, XmlElement operation)
    {
      // Request item name -> parcel field it selects on.
      Dictionary<string, string> criteria = new Dictionary<string, string>
      {
        { "katuzeKod", "katuzeKod" }, { "katastrUzemiKod", "katuzeKod" }, { "kmenoveCislo", "kmenoveCislo" },
        { "poddeleni", "poddeleniCisla" }, { "poddeleniCisla", "poddeleniCisla" }, { "parcelaId", "idParcely" }
      };
      List<KeyValuePair<string, string>> items = Items(operation);
      List<string[]> notices = new List<string[]>();
      List<Dictionary<string, string>> found = new List<Dictionary<string, string>>();
      string unknown = items.Where(i => !criteria.ContainsKey(i.Key)).Select(i => i.Key).FirstOrDefault();
      bool byId = items.Any(i => i.Key == "parcelaId");
      bool byNumber = items.Any(i => i.Key == "katuzeKod" || i.Key == "katastrUzemiKod") && items.Any(i => i.Key == "kmenoveCislo");
      if (unknown != null)
        notices.Add(new[] { "1002", "CHYBA", "Neznámé kritérium vyhledání: " + unknown + "." });
      else if (!byId && !byNumber)
        notices.Add(new[] { "1001", "CHYBA", "Zadejte id parcely, nebo kód katastrálního území a kmenové číslo." });
      else
      {
        foreach (Dictionary<string, string> parcel in parcels)
          if (items.All(i => SameValue(Field(parcel, criteria[i.Key]), i.Value)))
            found.Add(parcel);
        if (found.Count == 0)
          notices.Add(new[] { "0", "INFORMACE", "Zadaným kritériím neodpovídá žádná parcela." });
        else
          notices.Add(new[] { "0", "INFORMACE", "Počet nalezených parcel: " + found.Count + "." });
      }
      // The reply root takes the request root's namespace: the types namespace from .NET, none
      // from Mono (its formatter leaves the unwrapped body root unqualified). Its members are
      // always in the types namespace.
      string ns = VyhledatTypes;
      SendEnvelope(context, request, w =>
      {
        w.WriteStartElement("NajdiParceluResponse", operation.NamespaceURI);
        w.WriteAttributeString("xmlns", "c", null, CommonTypes);
        WriteNotices(w, ns, notices);
        if (notices.All(n => n[1] != "CHYBA"))
        {
          // An empty ParcelaList element (not a missing one) gives the client an empty array.
          w.WriteStartElement("ParcelaList", ns);
          foreach (Dictionary<string, string> parcel in found)
            WriteRow(w, "Parcela", ns, parcel, ParcelFields);
          w.WriteEndElement();
        }
        w.WriteEndElement();
      });
    }

    private static void NajdiRizeni(HttpListenerContext context, XmlDocument request, XmlElement operation)
    {
      List<KeyValuePair<string, string>> items = Items(operation);
      List<string[]> notices = new List<string[]>();
      List<Dictionary<string, string>> found = new List<Dictionary<string, string>>();
      string unknown = items.Where(i => Array.IndexOf(ProceedingFields, i.Key) < 0).Select(i => i.Key).FirstOrDefault();
      bool byId = items.Any(i => i.Key == "rizeniId");
      bool byNumber = new[] { "praresKod", "rizeniTyp", "poradoveCislo", "rok" }.All(n => items.Any(i => i.Key == n));
      if (unknown != null && unknown != "rizeniId")
        notices.Add(new[] { "1002", "CHYBA", "Neznámé kritérium vyhledání: " + unknown + "." });
      else if (!byId && !byNumber)
        notices.Add(new[] { "1001", "CHYBA", "Zadejte id řízení, nebo pracoviště, typ, pořadové číslo a rok řízení." });
      else
      {
        foreach (Dictionary<string, string> proceeding in proceedings)
          if (items.All(i => SameValue(Field(proceeding, i.Key == "rizeniId" ? "idRizeni" : i.Key), i.Value)))
            found.Add(proceeding);
        if (found.Count == 0)
          notices.Add(new[] { "0", "INFORMACE", "Zadaným kritériím neodpovídá žádné řízení." });
        else
          notices.Add(new[] { "0", "INFORMACE", "Počet nalezených řízení: " + found.Count + "." });
      }
      // The reply root takes the request root's namespace: the types namespace from .NET, none
      // from Mono (its formatter leaves the unwrapped body root unqualified). Its members are
      // always in the types namespace.
      string ns = VyhledatTypes;
      SendEnvelope(context, request, w =>
      {
        w.WriteStartElement("NajdiRizeniResponse", operation.NamespaceURI);
        w.WriteAttributeString("xmlns", "c", null, CommonTypes);
        WriteNotices(w, ns, notices);
        if (notices.All(n => n[1] != "CHYBA"))
        {
          w.WriteStartElement("RizeniList", ns);
          foreach (Dictionary<string, string> proceeding in found)
            WriteRow(w, "rizeni", ns, proceeding, ProceedingFields);
          w.WriteEndElement();
        }
        w.WriteEndElement();
      });
    }

    private static void ZmenHeslo(HttpListenerContext context, XmlDocument request, XmlElement operation, string[] credentials, bool valid)
    {
      XmlElement newPasswordElement = FirstChild(operation, "noveHeslo", null);
      string newPassword = newPasswordElement == null ? string.Empty : newPasswordElement.InnerText;
      List<string[]> notices = new List<string[]>();
      if (!valid)
        notices.Add(new[] { "2001", "CHYBA", "Neplatné přihlašovací jméno nebo heslo. Heslo nebylo změněno." });
      else if (newPassword.Length == 0)
        notices.Add(new[] { "2002", "CHYBA", "Nové heslo není zadáno. Heslo nebylo změněno." });
      else
      {
        lock (Sync)
          accounts[credentials[0]] = newPassword;
        notices.Add(new[] { "0", "INFORMACE", "Heslo uživatele " + credentials[0] + " bylo změněno." });
      }
      Console.WriteLine("  zmenHeslo {0}: {1}", credentials[0], notices[0][2]);
      // The reply root takes the request root's namespace: the types namespace from .NET, none
      // from Mono (its formatter leaves the unwrapped body root unqualified). Its members are
      // always in the types namespace.
      string ns = UcetTypes;
      SendEnvelope(context, request, w =>
      {
        w.WriteStartElement("ZmenHesloResponse", operation.NamespaceURI);
        w.WriteAttributeString("xmlns", "c", null, CommonTypes);
        WriteNotices(w, ns, notices);
        w.WriteEndElement();
      });
    }

    /// <summary>vysledek: the server messages (ZpravaServeruType: kod, uroven, text).</summary>
    private static void WriteNotices(XmlWriter w, string ns, List<string[]> notices)
    {
      w.WriteStartElement("vysledek", ns);
      foreach (string[] notice in notices)
      {
        w.WriteStartElement("zprava", CommonTypes);
        w.WriteAttributeString("kod", notice[0]);
        w.WriteAttributeString("uroven", notice[1]);
        w.WriteString(notice[2]);
        w.WriteEndElement();
      }
      w.WriteEndElement();
    }

    private static void WriteRow(XmlWriter w, string name, string ns, Dictionary<string, string> row, string[] fields)
    {
      w.WriteStartElement(name, ns);
      foreach (string field in fields)
        if (row.TryGetValue(field, out string value) && value.Length > 0)
          w.WriteElementString(field, CommonTypes, value);
      w.WriteEndElement();
    }

    // ---- WSGP service (SOAP 1.2, WebServiceClient) -------------------------------------------

    private static void HandleWsgp(HttpListenerContext context, XmlDocument request)
    {
      XmlElement operation = FirstChildElement(FirstChild(request.DocumentElement, "Body", request.DocumentElement.NamespaceURI));
      string[] credentials = GetCredentials(context, request);
      if (!CheckAccount(credentials))
      {
        SendFault(context, request, "Sender", "Neplatné přihlašovací jméno nebo heslo.");
        return;
      }
      if (operation == null || operation.LocalName != "requestType" || operation.NamespaceURI != "http://isds.czechpoint.cz/as/commontypes/v20")
      {
        SendFault(context, request, "Sender", "Request " + (operation == null ? "(empty body)" : "{" + operation.NamespaceURI + "}" + operation.LocalName) + " is not served by this stand-in.");
        return;
      }
      // The message details that belong to the calling account.
      List<Dictionary<string, string>> own = messages.Where(m => Field(m, "owner") == credentials[0]).ToList();
      SendEnvelope(context, request, w =>
      {
        w.WriteStartElement("QueryResponse", string.Empty);
        w.WriteStartElement("MessagesDetails", string.Empty);
        foreach (Dictionary<string, string> message in own)
        {
          w.WriteStartElement("MessageDetail", string.Empty);
          foreach (string field in new[] { "dmID", "deliveryTime", "acceptanceTime", "creationTime" })
            if (message.TryGetValue(field, out string value))
              w.WriteElementString(field, string.Empty, value);
          w.WriteEndElement();
        }
        w.WriteEndElement();
        w.WriteEndElement();
      });
    }

    // ---- SOAP plumbing -----------------------------------------------------------------------

    private static XmlElement FirstChild(XmlElement parent, string localName, string ns)
    {
      if (parent == null)
        return null;
      foreach (XmlNode node in parent.ChildNodes)
        if (node is XmlElement element && element.LocalName == localName && (ns == null || element.NamespaceURI == ns))
          return element;
      return null;
    }

    private static XmlElement FirstChildElement(XmlElement parent)
    {
      return parent == null ? null : parent.ChildNodes.OfType<XmlElement>().FirstOrDefault();
    }

    private static XmlElement Descendant(XmlElement parent, string localName, string ns)
    {
      return parent.GetElementsByTagName(localName, ns).OfType<XmlElement>().FirstOrDefault();
    }

    /// <summary>
    /// Writes a reply envelope in the request's SOAP version with the "S" prefix (WebServiceClient
    /// looks for the text "&lt;S:Envelope"). When the request carries WS-Addressing, the reply
    /// carries Action and RelatesTo; when it carries a wsu:Timestamp, the reply carries one too.
    /// </summary>
    private static void SendEnvelope(HttpListenerContext context, XmlDocument request, Action<XmlWriter> writeBody, int status = 200)
    {
      string soapNs = request.DocumentElement.NamespaceURI;
      XmlElement header = FirstChild(request.DocumentElement, "Header", soapNs);
      XmlElement messageId = header == null ? null : FirstChild(header, "MessageID", Wsa);
      XmlElement action = header == null ? null : FirstChild(header, "Action", Wsa);
      bool timestamp = header != null && Descendant(header, "Timestamp", Wsu) != null;
      StringBuilder text = new StringBuilder();
      XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = false };
      using (StringWriter sw = new Utf8StringWriter(text))
      using (XmlWriter w = XmlWriter.Create(sw, settings))
      {
        w.WriteStartElement("S", "Envelope", soapNs);
        if (messageId != null || timestamp)
        {
          w.WriteStartElement("S", "Header", soapNs);
          if (messageId != null)
          {
            w.WriteStartElement("a", "Action", Wsa);
            w.WriteString((action == null ? string.Empty : action.InnerText) + "Response");
            w.WriteEndElement();
            w.WriteElementString("a", "RelatesTo", Wsa, messageId.InnerText);
          }
          if (timestamp)
          {
            DateTime now = DateTime.UtcNow;
            w.WriteStartElement("o", "Security", Wsse);
            w.WriteStartElement("u", "Timestamp", Wsu);
            w.WriteAttributeString("u", "Id", Wsu, "_0");
            w.WriteElementString("u", "Created", Wsu, now.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'"));
            w.WriteElementString("u", "Expires", Wsu, now.AddMinutes(5).ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'"));
            w.WriteEndElement();
            w.WriteEndElement();
          }
          w.WriteEndElement();
        }
        w.WriteStartElement("S", "Body", soapNs);
        writeBody(w);
        w.WriteEndElement();
        w.WriteEndElement();
      }
      // SOAP 1.2 goes as application/soap+xml, unless the caller posted it as text/xml (WebServiceClient).
      string requestType = context.Request.ContentType ?? string.Empty;
      string contentType = soapNs == Soap12 && !requestType.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase) ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8";
      Send(context, status, contentType, text.ToString());
    }

    private static void SendFault(HttpListenerContext context, XmlDocument request, string code, string reason)
    {
      string soapNs = request.DocumentElement.NamespaceURI;
      Console.WriteLine("  fault: {0}", reason);
      SendEnvelope(context, request, w =>
      {
        w.WriteStartElement("S", "Fault", soapNs);
        if (soapNs == Soap12)
        {
          w.WriteStartElement("S", "Code", soapNs);
          w.WriteElementString("S", "Value", soapNs, "S:" + code);
          w.WriteEndElement();
          w.WriteStartElement("S", "Reason", soapNs);
          w.WriteStartElement("S", "Text", soapNs);
          w.WriteAttributeString("xml", "lang", null, "cs");
          w.WriteString(reason);
          w.WriteEndElement();
          w.WriteEndElement();
        }
        else
        {
          w.WriteElementString("faultcode", string.Empty, "S:" + code);
          w.WriteElementString("faultstring", string.Empty, reason);
        }
        w.WriteEndElement();
      }, soapNs == Soap12 && code == "Sender" ? 400 : 500);
    }

    private static void Send(HttpListenerContext context, int status, string contentType, string text)
    {
      byte[] bytes = new UTF8Encoding(false).GetBytes(text);
      context.Response.StatusCode = status;
      context.Response.ContentType = contentType;
      context.Response.ContentLength64 = bytes.Length;
      context.Response.OutputStream.Write(bytes, 0, bytes.Length);
      context.Response.OutputStream.Close();
    }

    private sealed class Utf8StringWriter : StringWriter
    {
      public Utf8StringWriter(StringBuilder sb) : base(sb) { }
      public override Encoding Encoding => new UTF8Encoding(false);
    }
  }
}
