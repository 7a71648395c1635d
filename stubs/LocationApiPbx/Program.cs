// A plain stand-in for the PBX's Location API, so that the Location API Example App has a PBX to talk to:
// wss on 127.0.0.1 (and 127.0.0.2), path /locationapi/, subprotocol locationapi, Basic credentials, a small
// table of PBXs, extensions and locations. Arguments: [port (443)] [username (Administrator)] [password (Administrator1)].
using System.Collections.Concurrent;
using System.Net;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

int port = args.Length > 0 ? int.Parse(args[0]) : 443;
string username = args.Length > 1 ? args[1] : "Administrator";
string password = args.Length > 2 ? args[2] : "Administrator1";

string[] pbxs = { "PBX 1: Head Office PBX, 127.0.0.1", "PBX 2: Branch Office PBX, 127.0.0.1" };
var locations = new Dictionary<string, (string Name, string Address)>
{
    ["1"] = ("Head Office", "1 Main Street, Springfield"),
    ["2"] = ("Branch Office", "20 Harbour Road, Shelbyville"),
    ["3"] = ("Home Office", "7 Elm Lane, Ogdenville"),
};
var extensions = new[]
{
    new Extension("5b1f8a2e-4c3d-4e0a-9f21-0a1b2c3d4e01", "201", "Alice Smith", "1"),
    new Extension("5b1f8a2e-4c3d-4e0a-9f21-0a1b2c3d4e02", "202", "Bob Jones", "1"),
    new Extension("5b1f8a2e-4c3d-4e0a-9f21-0a1b2c3d4e03", "203", "Carol White", "2"),
};
var extnSubscribers = new ConcurrentDictionary<WebSocket, bool>();
var ng911Subscribers = new ConcurrentDictionary<WebSocket, bool>();
var sendLock = new SemaphoreSlim(1);

// a self-signed certificate for 127.0.0.1, made at the first start and kept beside the program, with
// LocationApiPbx.pem for the client's machine to trust; its subject is its own, as Mono's trust store
// files certificates by subject and cert-sync would drop a new one along with an older one of the same name
string certificateFile = Path.Combine(AppContext.BaseDirectory, "LocationApiPbx.pfx");
if (!File.Exists(certificateFile))
{
    using RSA key = RSA.Create(2048);
    var request = new CertificateRequest("CN=127.0.0.1, OU=" + Guid.NewGuid(), key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    var names = new SubjectAlternativeNameBuilder();
    names.AddIpAddress(IPAddress.Loopback);
    request.CertificateExtensions.Add(names.Build());
    using X509Certificate2 made = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
    File.WriteAllText(Path.ChangeExtension(certificateFile, ".pem"), made.ExportCertificatePem());
    File.WriteAllBytes(certificateFile, made.Export(X509ContentType.Pfx));
}
X509Certificate2 certificate = X509CertificateLoader.LoadPkcs12FromFile(certificateFile, null);

var builder = WebApplication.CreateBuilder();
// 127.0.0.2 gets the same certificate, which is not made out to that address
builder.WebHost.ConfigureKestrel(kestrel =>
{
    kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate));
    kestrel.Listen(IPAddress.Parse("127.0.0.2"), port, listen => listen.UseHttps(certificate));
});
var app = builder.Build();
app.UseWebSockets();
app.Map("/locationapi/", async (HttpContext context) =>
{
    string authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
    if (!context.WebSockets.IsWebSocketRequest || !context.WebSockets.WebSocketRequestedProtocols.Contains("locationapi")
        || context.Request.Headers.Authorization != authorization)
    {
        context.Response.StatusCode = 401;
        return;
    }
    using WebSocket socket = await context.WebSockets.AcceptWebSocketAsync("locationapi");
    try
    {
        await Serve(socket);
    }
    finally
    {
        extnSubscribers.TryRemove(socket, out _);
        ng911Subscribers.TryRemove(socket, out _);
    }
});
app.Run();

async Task Serve(WebSocket socket)
{
    var buffer = new byte[4096];
    var message = new MemoryStream();
    while (socket.State == WebSocketState.Open)
    {
        WebSocketReceiveResult result = await socket.ReceiveAsync(buffer, CancellationToken.None);
        if (result.MessageType == WebSocketMessageType.Close)
        {
            await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
            return;
        }
        message.Write(buffer, 0, result.Count);
        if (!result.EndOfMessage)
        {
            continue;
        }
        string command = Encoding.UTF8.GetString(message.ToArray());
        message.SetLength(0);
        if (command == "Close Link")
        {
            await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "Close Link", CancellationToken.None);
            return;
        }
        await Send(socket, Answer(socket, command));
    }
}

string Answer(WebSocket socket, string command)
{
    switch (command)
    {
        case "Test Location API":
            return "Location API is up";
        case "Get PBXs":
            return "PBXs:\r\n" + string.Join("\r\n", pbxs);
        case "Get Extensions":
            return "Extensions:\r\n" + string.Join("\r\n", extensions.Select(ExtensionView));
        case "Get Locations":
            return "Locations:\r\n" + string.Join("\r\n", locations.Select(l => l.Key + ": " + l.Value.Name + ", " + l.Value.Address));
        case "Extn Registration Subscribe":
            extnSubscribers[socket] = true;
            return "Extn Registration Subscribe: OK";
        case "Extn Registration Unsubscribe":
            extnSubscribers.TryRemove(socket, out _);
            return "Extn Registration Unsubscribe: OK";
        case "NG 911":
            return "NG 911:\r\n" + string.Join("\r\n", extensions.Select(NG911View));
        case "NG 911 Subscribe":
            ng911Subscribers[socket] = true;
            return "NG 911 Subscribe: OK";
    }
    string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (command.StartsWith("Set Dynamic Location ") && words.Length == 5)
    {
        Extension extension = extensions.FirstOrDefault(e => e.Guid == words[3]);
        string unknown = (extension == null ? " extension " + words[3] : "") + (locations.ContainsKey(words[4]) ? "" : " location " + words[4]);
        if (unknown != "")
        {
            return "ERROR: Set Dynamic Location: unknown" + unknown;
        }
        extension.LocationId = words[4];
        foreach (WebSocket subscriber in extnSubscribers.Keys)
        {
            _ = Send(subscriber, "Extn Location Changed: " + ExtensionView(extension));
        }
        foreach (WebSocket subscriber in ng911Subscribers.Keys)
        {
            _ = Send(subscriber, "NG 911 Location Changed: " + NG911View(extension));
        }
        return "Set Dynamic Location: OK";
    }
    return "ERROR: Unknown command: " + command;
}

string ExtensionView(Extension extension)
{
    return extension.Guid + " " + extension.Number + " " + extension.Name + ", location " + extension.LocationId;
}

string NG911View(Extension extension)
{
    return extension.Number + " " + extension.Name + ": " + locations[extension.LocationId].Name + ", " + locations[extension.LocationId].Address;
}

async Task Send(WebSocket socket, string text)
{
    await sendLock.WaitAsync();
    try
    {
        await socket.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, CancellationToken.None);
    }
    catch (Exception)
    {
        // that link has gone
    }
    finally
    {
        sendLock.Release();
    }
}

class Extension(string guid, string number, string name, string locationId)
{
    public string Guid { get; } = guid;
    public string Number { get; } = number;
    public string Name { get; } = name;
    public string LocationId { get; set; } = locationId;
}
