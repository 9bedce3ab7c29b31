/*
 * Runs a local WebSocket endpoint on the prefix from LabelSetup.ExtensionEndpoint. Start opens the
 * HttpListener and launches Listen, which accepts requests until cancellation, answers
 * non-WebSocket requests with 500 and hands each upgrade to ProcessRequest under a new id.
 * ProcessRequest reassembles text frames into UTF-8 messages for OnTextMsgRecvd, registers a queue
 * for the connection and starts WatchForBroadcasts to drain it to the client. Broadcast fills
 * every registered queue, and Stop cancels the shared token and stops the listener.
 */
using Setup;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Util;

namespace Tracking
{
    public class WebSocketServer
    {
        public delegate void TextRecvd(string msg);
        public delegate void WriteLog(string msg);

        public event WriteLog OnWriteLog;
        public event TextRecvd OnTextMsgRecvd;

        /// <summary>
        /// Replaced in Start once cancelled, so a Stop followed by a Start hands out a fresh,
        /// uncancelled token.
        /// </summary>
        private CancellationTokenSource _cancelationSource = new CancellationTokenSource();
        private readonly HttpListener _listener = new HttpListener();
        private CancellationToken _webSocketCancelation;
        /// <summary>
        /// Increased atomically for every accepted request, WebSocket or not, so the first id is 1.
        /// </summary>
        private int _socketId = 0;
        /// <summary>
        /// Static, so the queues are shared by every instance: Broadcast on any instance reaches
        /// all registered connections.
        /// </summary>
        private static ConcurrentDictionary<int, BlockingCollection<string>> _broadcastQueues = new ConcurrentDictionary<int, BlockingCollection<string>>();

        public async void Start()
        {
            // Start is async void, so callers cannot await it; its exceptions are caught and
            // reported through OnWriteLog.
            if (_cancelationSource.IsCancellationRequested) { _cancelationSource = new CancellationTokenSource(); }
            _webSocketCancelation = _cancelationSource.Token;

            try
            {
                if (!_listener.IsListening) 
                {
                    _listener.Prefixes.Add(LabelSetup.ExtensionEndpoint);
                    _listener.Start();

                    if (_listener.IsListening)
                    {
                        foreach (string s in _listener.Prefixes.ToList()) { OnWriteLog?.Invoke("Server started listening on " + s); }

                        #pragma warning disable 4014
                        // Listen runs on a pool thread and is not awaited, so Start returns as
                        // soon as the listener is up.
                        Task.Run(() => Listen().ConfigureAwait(false));
                        #pragma warning restore 4014
                    }
                }
                else
                {
                    foreach (string s in _listener.Prefixes.ToList()) { OnWriteLog?.Invoke("Server already listening on " + s); }
                }
            }
            catch (Exception ex)
            {
                OnWriteLog?.Invoke("Unable to start listener: " + ex.StackTrace);
            }
        }

        private async Task Listen()
        {
            while (!_webSocketCancelation.IsCancellationRequested)
            {
                try
                {
                    // Once Stop has stopped the listener, this await throws; the exception is
                    // logged, and because Stop cancels first the loop condition then ends the
                    // loop.
                    HttpListenerContext listenerContext = await _listener.GetContextAsync();
                    var id = Interlocked.Increment(ref _socketId);

                    if (listenerContext.Request.IsWebSocketRequest)
                    {
                        #pragma warning disable 4014
                        // Each connection runs on its own task with the token captured at Start.
                        Task.Run(() => ProcessRequest(listenerContext, id, _webSocketCancelation)).ConfigureAwait(false);
                        #pragma warning restore 4014
                    }
                    else
                    {
                        listenerContext.Response.StatusCode = 500;
                        listenerContext.Response.Close();
                    }
                }
                catch (Exception ex)
                {
                    OnWriteLog?.Invoke("Context crash: " + ex.Message);
                }
            }
        }

        public void Broadcast(string message) 
        {
            // Enumerating a ConcurrentDictionary does not throw when sockets connect or disconnect
            // meanwhile; with no connections the message is dropped, and the default
            // BlockingCollection is unbounded, so Add does not block.
            foreach (var item in _broadcastQueues)
            {
                item.Value.Add(message);
            }
        }

        public void Stop()
        {
            try
            {
                _cancelationSource?.Cancel();
                if (_listener != null && _listener.IsListening)
                {
                    _listener.Stop();
                    Console.WriteLine("Listener stopped");
                    OnWriteLog?.Invoke("Zatvaram socket...");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("StopListen: " + e.Message);
                OnWriteLog?.Invoke("StopListen: " + e.Message);
            }
        }

        private async void ProcessRequest(HttpListenerContext listenerContext, int socketId, CancellationToken token)
        {
            WebSocketContext webSocketContext;
            try
            {
                // A null subprotocol accepts the upgrade without negotiating one.
                webSocketContext = await listenerContext.AcceptWebSocketAsync(subProtocol: null);
                OnWriteLog?.Invoke("Client connected: " + webSocketContext.Origin);
            }
            catch (Exception e)
            {
                listenerContext.Response.StatusCode = 500;
                listenerContext.Response.Close();
                OnWriteLog?.Invoke(string.Format("Exception: {0}", e));
                return;
            }

            // Returns before a queue is registered, so no broadcasts are directed to this
            // connection.
            if (token.IsCancellationRequested) { return; }

            var ws = webSocketContext.WebSocket;
            // The queue is registered before the watcher starts because the watcher loops only
            // while its key is present.
            _broadcastQueues.TryAdd(socketId, new BlockingCollection<string>());

            #pragma warning disable 4014
            Task.Run(() => WatchForBroadcasts(socketId, ws, token));
            #pragma warning restore 4014

            try
            {
                // A message longer than 10240 bytes arrives over several reads that accumulate in
                // messageBytes: 25000 bytes come as 10240, 10240 and 4520.
                var receiveBuffer = new Byte[10240];
                var messageBytes = new MemoryStream();

                while (ws.State == WebSocketState.Open)
                {
                    if (token.IsCancellationRequested) { break; }

                    var data = await ws.ReceiveAsync(new ArraySegment<Byte>(receiveBuffer), token);

                    if (data.MessageType == WebSocketMessageType.Close)
                    {
                        //client requested closing
                        if (ws.State != WebSocketState.Closed) 
                        {
                            OnWriteLog?.Invoke("Client is closing socket.");
                            // After the close handshake the state leaves Open, which ends the
                            // loop.
                            await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        }
                    }
                    else if(data.MessageType == WebSocketMessageType.Text)
                    {
                        messageBytes.Write(receiveBuffer, 0, data.Count);
                        if (data.EndOfMessage)
                        {
                            // GetBuffer avoids a copy, and Length limits decoding to the bytes
                            // written; SetLength(0) then empties the stream for the next message.
                            var msg = Encoding.UTF8.GetString(messageBytes.GetBuffer(), 0, (int)messageBytes.Length);
                            messageBytes.SetLength(0);
                            OnTextMsgRecvd?.Invoke(msg);
                        }
                    }
                    else  //binary
                    {
                        OnWriteLog?.Invoke("Binary is not supported.");
                    }
                }
            }
            catch (OperationCanceledException e)
            {
                OnWriteLog?.Invoke("Client is closing socket exc.");
            }
            catch (Exception e)
            {
                OnWriteLog?.Invoke(string.Format("Exception: {0}", e));
            }
            finally
            {
                // Removing the queue makes WatchForBroadcasts end at its next check; messages
                // still queued are discarded.
                _broadcastQueues?.TryRemove(socketId, out _);
                ws?.Dispose();
            }
        }

        private async Task WatchForBroadcasts(int socketId, WebSocket socket, CancellationToken socketToken)
        {
            while (!socketToken.IsCancellationRequested && _broadcastQueues.ContainsKey(socketId))
            {
                Int32 closeFlag = 0;

                try
                {
                    // Polls every 250 ms and sends at most one message per pass, so ten queued
                    // broadcasts take about 2.5 s to reach one client.
                    await Task.Delay(250, socketToken);
                    
                    if (!socketToken.IsCancellationRequested && _broadcastQueues.ContainsKey(socketId) && _broadcastQueues[socketId].TryTake(out var message))
                    {
                        OnWriteLog?.Invoke(string.Format("Socket {0}: Sending from queue.", socketId));
                        var outputBuffer = new ArraySegment<byte>(Encoding.UTF8.GetBytes(message));
                        await socket.SendAsync(outputBuffer, WebSocketMessageType.Text, true, socketToken);
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation from Stop closes the output side with a normal closure while
                    // the socket is still open; the loop then ends because the token is cancelled.
                    closeFlag = 1;
                }
                catch (Exception ex)
                {
                    // Other send errors are logged and the loop keeps polling.
                    OnWriteLog?.Invoke(string.Format("\nSocket {0} broadcast task:\n  Exception {1}: {2}",
                        socketId, ex.GetType().Name, ex.Message));

                    if (ex.InnerException != null)
                        OnWriteLog?.Invoke("  Inner Exception " + ex.InnerException.GetType().Name + ": " + ex.InnerException.Message);
                }

                if (closeFlag == 1 && socket.State == WebSocketState.Open)
                {
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
            }
        }
    }
}
