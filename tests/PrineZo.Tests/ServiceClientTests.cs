using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

// WebServiceClient.Send with EntryReader against a listener on 127.0.0.1: the request carries the
// UsernameToken and the plain requestType, the reply's entries are read, HTTP errors are wrapped.
public class ServiceClientTests
{
  private static string Serve(int status, string reply, Action<WebServiceClient> send)
  {
    TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
    probe.Start();
    int port = ((IPEndPoint)probe.LocalEndpoint).Port;
    probe.Stop();
    HttpListener listener = new HttpListener();
    listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    listener.Start();
    try
    {
      Task<string> served = Task.Run(() =>
      {
        HttpListenerContext context = listener.GetContext();
        string request = new StreamReader(context.Request.InputStream).ReadToEnd();
        byte[] body = Encoding.UTF8.GetBytes(reply);
        context.Response.StatusCode = status;
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
        return request;
      });
      EntryReader reader = new EntryReader();
      reader.SetEndpointUrl("http://127.0.0.1:" + port + "/wsgp");
      reader.SetRequestUser("tester");
      reader.SetRequestKey("heslo123");
      send(reader);
      return served.Result;
    }
    finally
    {
      listener.Close();
    }
  }

  [Fact]
  public void SendCarriesTokenAndReadsEntries()
  {
    EntryReader reader = null;
    ValidationResult result = null;
    string request = Serve(200,
      "<S:Envelope xmlns:S=\"http://www.w3.org/2003/05/soap-envelope\"><S:Body><QueryResponse><MessagesDetails>" +
      "<MessageDetail><dmID>7</dmID><deliveryTime>2026-01-02</deliveryTime></MessageDetail>" +
      "<MessageDetail><dmID>8</dmID><deliveryTime>2026-01-03</deliveryTime><acceptanceTime>x</acceptanceTime></MessageDetail>" +
      "</MessagesDetails></QueryResponse></S:Body></S:Envelope>",
      client => { reader = (EntryReader)client; result = client.Send(); });
    Assert.Contains("<wsse:Username>tester</wsse:Username>", request);
    Assert.Contains("heslo123</wsse:Password>", request);
    Assert.Contains("v2:requestType", request);
    Assert.Equal(ResultStatus.Success, result.GetStatus());
    var entries = reader.ReadEntries();
    Assert.Equal(2, entries.Count);
    Assert.Equal("7", entries[0].GetKey());
    Assert.Equal(string.Empty, entries[0].GetLabel());
    Assert.Equal("x", entries[1].GetLabel());
  }

  [Fact]
  public void HttpErrorBecomesProxyFault()
  {
    FailedStatusSource error = null;
    Serve(500, "<html>failure</html>", client => error = Assert.Throws<FailedStatusSource>(() => client.Send()));
    Assert.Equal(ErrorCode.ProxyFault, error.GetErrorCode());
    Assert.Contains("500", error.Message);
  }

  [Fact]
  public void ReplyWithoutEnvelopeLeavesNoDocument()
  {
    WebServiceClient sent = null;
    ValidationResult result = null;
    Serve(200, "plain text", client => { sent = client; result = client.Send(); });
    Assert.Equal(ResultStatus.Success, result.GetStatus());
    Assert.Null(sent.GetResponseDocument());
  }
}
