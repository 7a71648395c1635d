/*
 * Opens a WebSocket link by hand and then hands framing to the framework. A TCP connection,
 * wrapped in TLS 1.2 when aSecure is set, carries an HTTP upgrade request with Basic credentials.
 * The link is taken only if the reply's status line is 101 and its Sec-WebSocket-Accept matches
 * the sent key. After that, the framework's WebSocket takes over the same stream, and a background
 * reader thread reassembles incoming text messages and raises Log with each one. Close sends a
 * close frame, and Release disposes the socket and TCP client, which makes the reader's pending
 * receive fail, so every link ends with CloseEv from the reader thread.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using NetWebSocket = System.Net.WebSockets.WebSocket;

namespace LocationAPIExampleApp
{
    /// <summary>
    /// A WebSocket client (RFC 6455) for the PBX's Location API. The opening handshake is written here,
    /// the framing is the framework's.
    /// </summary>
    public class WebSocket
    {
        public delegate void LogEvent(String aData);
        public delegate void CloseEvent();

        /// <summary>
        /// Raised on the caller's thread by Connect and SendText, and on the reader thread for each
        /// incoming text message, so handlers that touch controls must marshal to the UI thread.
        /// </summary>
        public event LogEvent Log;
        /// <summary>
        /// Raised when the reader loop ends, on the reader thread, whether by a close frame, a
        /// dropped link or Release.
        /// </summary>
        public event CloseEvent CloseEv;

        /// <summary>
        /// Owns the TCP connection under the stream; null while no link is open, and Release resets
        /// it.
        /// </summary>
        private TcpClient fClient = null;
        /// <summary>
        /// Wraps the plain or TLS stream after a successful handshake; null until then and after
        /// Release.
        /// </summary>
        private NetWebSocket fSocket = null;

        /// <summary>
        /// Opens the link; a "-" for aOrigin, aProtocol, aExtension or aCookie leaves that header out.
        /// aOption has no behaviour here.
        /// </summary>
        public bool Connect(String aHost, String aPort, String aPath, bool aSecure, String aOrigin, String aProtocol, String aExtension, String aCookie, int aOption, String aUsername, String aPassword, X509Certificate2 aCertificate)
        {
            try
            {
                // int.Parse throws for a non-numeric port, and a refused connection throws too;
                // both land in the catch below, which logs them and returns false.
                fClient = new TcpClient(aHost, int.Parse(aPort));
                Stream stream = fClient.GetStream();
                if (aSecure)
                {
                    // the PBX's certificate must be trusted on this machine and made out to aHost
                    SslStream sslStream = new SslStream(stream, false);
                    X509CertificateCollection certificates = new X509CertificateCollection();
                    if (aCertificate != null)
                    {
                        certificates.Add(aCertificate);
                    }
                    // Uses aHost for both the server name indication and the certificate name
                    // check, offers aCertificate as the client certificate when given, allows TLS
                    // 1.2 only and skips revocation checking.
                    sslStream.AuthenticateAsClient(aHost, certificates, SslProtocols.Tls12, false);
                    stream = sslStream;
                }

                // Sixteen random bytes from a new GUID give a 24-character Base64 key, which the
                // server must hash back in its accept header.
                String key = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
                StringBuilder request = new StringBuilder();
                request.Append("GET " + aPath + " HTTP/1.1\r\n");
                request.Append("Host: " + aHost + ":" + aPort + "\r\n");
                request.Append("Upgrade: websocket\r\nConnection: Upgrade\r\n");
                request.Append("Sec-WebSocket-Key: " + key + "\r\nSec-WebSocket-Version: 13\r\n");
                request.Append("Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(aUsername + ":" + aPassword)) + "\r\n");
                AppendHeader(request, "Origin", aOrigin);
                AppendHeader(request, "Sec-WebSocket-Protocol", aProtocol);
                AppendHeader(request, "Sec-WebSocket-Extensions", aExtension);
                AppendHeader(request, "Cookie", aCookie);
                // The blank line ends the header block; the server waits for it before answering.
                request.Append("\r\n");
                byte[] data = Encoding.UTF8.GetBytes(request.ToString());
                stream.Write(data, 0, data.Length);

                // ReadHeader returns everything up to and including the first blank line, and
                // splitting on CRLF with empty entries removed leaves the status line at index 0.
                String[] lines = ReadHeader(stream).Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                // The server must return the Base64 SHA-1 of the key joined to this fixed GUID, so
                // a match shows it answered this very request.
                String accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                bool accepted = false;
                foreach (String line in lines)
                {
                    // 21 is the length of "Sec-WebSocket-Accept:", so the substring is the value
                    // with its leading space trimmed; the name match ignores case, but the value
                    // must match exactly, and any one matching line is enough.
                    accepted |= line.StartsWith("Sec-WebSocket-Accept:", StringComparison.OrdinalIgnoreCase) && (line.Substring(21).Trim() == accept);
                }
                // A server that rejects the credentials answers with a non-101 status line such as
                // a 401, and that line is logged as the reason.
                if (!lines[0].StartsWith("HTTP/1.1 101 ") || !accepted)
                {
                    Log?.Invoke("ERROR: The PBX refused the link: " + lines[0]);
                    Release();
                    return false;
                }

                // isServer is false, so outgoing frames are masked as a client's must be; a "-"
                // protocol becomes null, and the receive and send buffers are 4096 bytes each.
                fSocket = NetWebSocket.CreateClientWebSocket(stream, aProtocol == "-" ? null : aProtocol, 4096, 4096, NetWebSocket.DefaultKeepAliveInterval, false, NetWebSocket.CreateClientBuffer(4096, 4096));
                Thread reader = new Thread(Read);
                // A background thread, so an open link does not keep the process alive after the
                // UI exits.
                reader.IsBackground = true;
                // The socket is passed in so the reader keeps its own reference after Release sets
                // fSocket to null.
                reader.Start(fSocket);
                return true;
            }
            catch (Exception e)
            {
                Log?.Invoke("ERROR: " + e.Message);
                Release();
                return false;
            }
        }

        public void SendText(String aData)
        {
            byte[] data = Encoding.UTF8.GetBytes(aData);
            try
            {
                // Blocks the caller until the frame is written; before Connect succeeds or after
                // Release, fSocket is null and the call throws, and that is caught and logged
                // here.
                fSocket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Text, true, CancellationToken.None).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log?.Invoke("ERROR: Unable to send: " + e.Message);
            }
        }

        public bool Closed()
        {
            // True before any link, after Release, and in every socket state other than Open,
            // including while closing.
            return (fSocket == null) || (fSocket.State != WebSocketState.Open);
        }

        /// <summary>
        /// Sends the close frame and releases the link at once, without waiting for the reader or the PBX's answer.
        /// </summary>
        public void Close(int aCode, String aReason)
        {
            try
            {
                // A close frame may only be sent from Open or CloseReceived; in any other state
                // the send is skipped, and Release still runs.
                if ((fSocket != null) && ((fSocket.State == WebSocketState.Open) || (fSocket.State == WebSocketState.CloseReceived)))
                {
                    // aCode is cast straight to WebSocketCloseStatus, so any int passes, and
                    // CloseOutputAsync returns without waiting for the peer's close frame.
                    fSocket.CloseOutputAsync((WebSocketCloseStatus)aCode, aReason, CancellationToken.None).GetAwaiter().GetResult();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.ToString());
            }
            // Disposing the socket makes the reader's pending ReceiveAsync throw, so the reader
            // ends and raises CloseEv.
            Release();
        }

        private void Read(object aSocket)
        {
            NetWebSocket socket = (NetWebSocket)aSocket;
            byte[] buffer = new byte[4096];
            // Collects the frames of one message until EndOfMessage, so a message longer than the
            // 4096-byte buffer is logged whole.
            MemoryStream message = new MemoryStream();
            try
            {
                while (true)
                {
                    WebSocketReceiveResult result = socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).GetAwaiter().GetResult();
                    // A close frame ends the loop without an answer; the peer's close is not
                    // acknowledged here.
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        break;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage)
                    {
                        if (result.MessageType == WebSocketMessageType.Text)
                        {
                            // Only text messages reach Log, decoded as a whole so a UTF-8
                            // character split across fragments is not broken; binary messages are
                            // dropped.
                            Log?.Invoke(Encoding.UTF8.GetString(message.ToArray()));
                        }
                        // Empties the buffer for the next message whether it was logged or not.
                        message.SetLength(0);
                    }
                }
            }
            catch (Exception e)
            {
                // the connection dropped, or Close released it
                Console.WriteLine("Exception: " + e.Message);
            }
            CloseEv?.Invoke();
        }

        private void Release()
        {
            // Each field is checked and nulled, so calling Release twice, or on a failed Connect,
            // does nothing more.
            if (fSocket != null)
            {
                fSocket.Dispose();
                fSocket = null;
            }
            if (fClient != null)
            {
                fClient.Close();
                fClient = null;
            }
        }

        private static void AppendHeader(StringBuilder aRequest, String aName, String aValue)
        {
            // A null value is not "-", so it still adds the header, with an empty value.
            if (aValue != "-")
            {
                aRequest.Append(aName + ": " + aValue + "\r\n");
            }
        }

        private static String ReadHeader(Stream aStream)
        {
            StringBuilder header = new StringBuilder();
            // Reads one byte at a time so no bytes after the blank line are taken from the stream;
            // any frame the server sends right after its reply stays there for the framework
            // socket.
            while (!header.ToString().EndsWith("\r\n\r\n"))
            {
                int b = aStream.ReadByte();
                if (b < 0)
                {
                    // Connect catches this, logs it and releases the link.
                    throw new IOException("The connection closed during the handshake");
                }
                // Each byte becomes one char, so header bytes above 127 are not decoded as UTF-8.
                header.Append((char)b);
            }
            return header.ToString();
        }
    }
}
