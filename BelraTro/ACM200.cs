/*
 * Drives a matrix controller over HTTP and passes its state to subscribers of static events. Every
 * control method formats a text command and hands it to SendCommand, which escapes it into a
 * submit URL and issues a blocking GET through Send. A CTimer created in init calls FetchState
 * each period; FetchState downloads the controller's JSON status, deserializes it into StateJSON
 * and raises one event per transmitter and receiver. A separate TCP client on port 23 carries
 * guest mode traffic: StartGuestMode connects it, SendGuestMode writes to it and arms recv, and
 * recv raises FeedbackEvent tagged with the current guest mode.
 */
using System;
using System.Text;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;
using Crestron.SimplSharp.Net.Http;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace BelraTro
{
    /// <summary>
    /// The handler signatures carry only the argument object, with no sender parameter.
    /// </summary>
    public delegate void GuestModeEventHandler(GuestModeEventArgs args);

    public delegate void FeedbackEventHandler(FeedbackEventArgs args);

    public delegate void RecieverEventHandler(ReceiverEventArgs args);

    public delegate void TransmitterEventHandler(TransmitterEventArgs args);
    
    public class ACM200
    {
        /// <summary>
        /// Static, so every ACM200 instance shares it, and the last init call sets the address that
        /// all commands and polls use. Before any init, requests go to the loopback address.
        /// </summary>
        private static string _ip = "127.0.0.1";

        /// <summary>
        /// The events are static, so a handler added once receives events raised by any instance.
        /// </summary>
        public static event GuestModeEventHandler GuestModeEvent;

        public static event FeedbackEventHandler FeedbackEvent;

        public static event RecieverEventHandler ReceiverEvent;

        public static event TransmitterEventHandler TransmitterEvent;

        /// <summary>
        /// Static like _ip, and each init replaces it with a new client. It stays null until the
        /// first init, so the guest mode methods need init to have run.
        /// </summary>
        private static TCPClient _client;

        private CTimer PollTimer = null;

        /// <summary>
        /// Holds the type and ID that StartGuestMode opened; recv stamps each FeedbackEvent with
        /// them, and StopGuestMode resets this to an inactive, empty value.
        /// </summary>
        private GuestModeEventArgs CurrentGuestMode;
        

        public ACM200()
        {}


        /// <summary>
        /// Sets the controller address, starts polling and builds the guest mode TCP client without
        /// connecting it. pollTime is in seconds and serves as both the first delay and the period,
        /// so 10 gives 10000 ms each; the first poll does not fire at once.
        /// </summary>
        public void init(string addr, ushort pollTime)
        {
            _ip = addr;
            int port = 23; /* Guest Mode */
            int guest_buffer_size = 255; /* Guest mode buffer size */

            CrestronConsole.PrintLine("POLL_TIME: {0}s", pollTime);
            PollTimer = new CTimer(Poll, null, pollTime * 1000, pollTime * 1000);

            CurrentGuestMode = new GuestModeEventArgs("", 0, false);

            _client = new TCPClient(_ip, port, guest_buffer_size);
        }

        /// <summary>
        /// The command puts the receiver first, then the mode, then the transmitter, so recv 2 and
        /// trans 5 give OUT 2 &lt;mode&gt; 5.
        /// </summary>
        public void Join(ushort recv, ushort trans, string mode)
        {
            SendCommand(string.Format("OUT {0} {1} {2}", recv, mode, trans));
        }

        /// <summary>
        /// The first word is the caller's type string rather than a fixed OUT.
        /// </summary>
        public void CEC(string type, ushort recv, ushort state)
        {
            SendCommand(string.Format("{0} {1} CEC {2}", type, recv, GetState(state)));
        }

        public void FastSwitching(ushort recv, ushort state)
        {
            SendCommand(string.Format("OUT {0} FAST {1}", recv, GetState(state)));
        }

        public void HDR(ushort recv, ushort state)
        {
            SendCommand(string.Format("OUT {0} HDR {1}", recv, GetState(state)));
        }

        public void Stretch(ushort recv, ushort state)
        {
            SendCommand(string.Format("OUT {0} STRETCH {1}", recv, GetState(state)));
        }

        public void HDCP_Manage(ushort recv, ushort state)
        {
            SendCommand(string.Format("OUT {0} DGB {1}", recv, GetState(state)));
        }

        public void SetMode(ushort recv, string mode)
        {
            SendCommand(string.Format("OUT {0} MODE {1}", recv, mode));
        }

        public void SetAudio(ushort recv, string mode)
        {
            SendCommand(string.Format("IN {0} {1}", recv, mode));
        }

        /// <summary>
        /// Accepts only 0, 90, 180 or 270, and it sends the position of the value in that list, not
        /// the degrees: 90 gives ROTATE 1 and 270 gives ROTATE 3. Any other value, such as 45,
        /// sends nothing and raises no error.
        /// </summary>
        public void Rotate(ushort recv, ushort deg)
        {
            List<int> valid_degrees = new List<int>() {
                0, 90, 180, 270
            };

            if (valid_degrees.Contains(deg))
            {
                SendCommand(string.Format("OUT {0} ROTATE {1}", recv, valid_degrees.IndexOf(deg)));
            }
        }

        public void Scaler(ushort recv, ushort res)
        {
            SendCommand(string.Format("OUT {0} RES {1}", recv, res));
        }

        public void EDID(ushort trans, ushort res)
        {
            SendCommand(string.Format("EDID {0} DF {1}", trans, res));
        }

        /// <summary>
        /// Catches and logs the exception that Send rethrows, so a failed request never reaches the
        /// caller, unlike with the other command methods.
        /// </summary>
        public void CustomCommand(string command)
        {
            try
            {
                SendCommand(command);
            }
            catch (Exception ex)
            {
                CrestronConsole.PrintLine("ERR: {0}", ex.Message);
                CrestronConsole.PrintLine("TRACE: {0}", ex.StackTrace);
            }
        }

        public void VideoWall(ushort wall, ushort config)
        {
            SendCommand(string.Format("VW {0} C {1} APPLY", wall, config));
        }

        public void VideoWallGroup(ushort wall, ushort config, string group, ushort recv)
        {
            SendCommand(string.Format("VW {0} C {1} G {2} FR {3}", wall, config, group, recv));
        }

        /// <summary>
        /// type 1 selects IN and any other value selects OUT, with no space before dev: type 1, dev
        /// 3 sends IN3 RB, and type 0, dev 3 sends OUT3 RB.
        /// </summary>
        public void Reboot(ushort type, ushort dev)
        {
            SendCommand(string.Format(
                "{0}{1} RB", (type == 1) ? "IN" : "OUT", dev
            ));
        }

        public void IR(ushort state)
        {
            SendCommand(string.Format("IR {0}", GetState(state)));
        }

        /// <summary>
        /// Only exactly 1 maps to ON; 0 and every other value, such as 2, map to OFF.
        /// </summary>
        private string GetState(ushort state)
        {
            return (state == 1) ? "ON" : "OFF";
        }

        /// <summary>
        /// Timer callback given to the CTimer in init; sender is the null object passed there.
        /// </summary>
        private void Poll(object sender)
        {
            FetchState();
        }

        /// <summary>
        /// A failed request is logged below and ends this poll; the timer polls again next period.
        /// </summary>
        private void FetchState()
        {
            string url = string.Format("http://{0}/cgi-bin/getjson.cgi?json=mxsta", _ip);

            try
            {
                string data = Send(url);

                // An empty body deserializes to null and a malformed one throws, and the catch
                // below logs either case. If the out list is absent, the transmitter events have
                // already gone out before the second loop throws.
                StateJSON State = JsonConvert.DeserializeObject<StateJSON>(data);

                // Send Transmitter Data
                foreach (var transmitter in State.@in)
                {
                    // One event per transmitter, in the order the JSON lists them.
                    if (TransmitterEvent != null)
                        TransmitterEvent(new TransmitterEventArgs(transmitter));
                }

                // Send Receiver Data
                foreach (var receiver in State.@out)
                {
                    if (ReceiverEvent != null)
                        ReceiverEvent(new ReceiverEventArgs(receiver));
                }
            }
            catch (Exception ex)
            {
                CrestronConsole.PrintLine("ERR: {0}", ex.Message);
                CrestronConsole.PrintLine("TRACE: {0}", ex.StackTrace);
            }

        }

        /// <summary>
        /// Logs the command and the final URL, then discards the response body; a failure reaches
        /// the caller as the ArgumentException from Send. The escaping turns spaces into %20, so
        /// OUT 1 HDR ON travels as OUT%201%20HDR%20ON.
        /// </summary>
        private void SendCommand(string cmd)
        {
            CrestronConsole.PrintLine("CMD: {0}", cmd);

            // The command is escaped, so the controller gets it whole as the cmd value.
            string url = string.Format("http://{0}/cgi-bin/submit?cmd={1}", _ip, Uri.EscapeDataString(cmd));
            CrestronConsole.PrintLine("URL: {0}", url);

            Send(url);
        }

        /// <summary>
        /// Each request uses a new client, released after it, with a 5 second timeout and no
        /// keep-alive. Every failure, timeouts included, is rethrown with the same ArgumentException
        /// message, so the logged text is the only real cause.
        /// </summary>
        private string Send(string url)
        {
            try
            {
                using (var dispatcher = new HttpClient())
                {
                    var request = new HttpClientRequest();
                    // JSON content and accept headers are set for every request, including command
                    // submissions whose bodies are ignored.
                    request.Header.ContentType = "application/json";
                    request.Header.SetHeaderValue("Accept", "application/json");
                    request.RequestType = RequestType.Get;
                    request.Url.Parse(url);
                    dispatcher.TimeoutEnabled = true;
                    dispatcher.Timeout = 5;
                    dispatcher.KeepAlive = false;
                    var response = dispatcher.Dispatch(request);
                    return response.ContentString;
                }
            }
            catch (Exception ex)
            {
                CrestronConsole.PrintLine("Error : {0}", ex.Message);
                ErrorLog.Error("Error : {0}", ex.Message);
                throw new ArgumentException("Incorrect username or password");
            }
        }

        /// <summary>
        /// The order matters: the controller is told to open guest access before the TCP connection
        /// is made, and then the new state is recorded and announced. type and dev go straight into
        /// the command, so type IN and dev 4 send IN 4 GUEST.
        /// </summary>
        public void StartGuestMode(string type, int dev)
        {
            SendCommand(string.Format("{0} {1} GUEST", type, dev));   
            _client.ConnectToServer();
            CurrentGuestMode = new GuestModeEventArgs(type, dev, true);

            GuestModeEvent(CurrentGuestMode);
        }

        /// <summary>
        /// Reverses StartGuestMode: it drops the TCP connection first, then sends the close
        /// command, and then announces an inactive state with an empty type and ID 0.
        /// </summary>
        public void StopGuestMode()
        {
            _client.DisconnectFromServer();
            SendCommand("CLOSEACMGUEST");

            CurrentGuestMode = new GuestModeEventArgs("", 0, false);
            GuestModeEvent(CurrentGuestMode);
        }

        /// <summary>
        /// Encodes with the platform default encoding, writes the bytes and arms one asynchronous
        /// receive that hands replies to recv. It expects StartGuestMode to have connected the
        /// client.
        /// </summary>
        public void SendGuestMode(string guestModeData)
        {
            var data = Encoding.Default.GetBytes(guestModeData);
            
            _client.SendData(data, data.Length);
            _client.ReceiveDataAsync(recv);
        }

        /// <summary>
        /// Receive callback. A length of 0 ends the chain without re-arming. Otherwise it decodes
        /// the first len bytes as ASCII and re-arms before forwarding, so later replies keep
        /// arriving.
        /// </summary>
        private void recv(TCPClient client, int len)
        {
            if (len == 0)
                return;

            // Copies the whole buffer, not just len bytes; only its first byte is read below.
            List<byte> d = new List<byte>(client.IncomingDataBuffer);

            string recv_data = Encoding.ASCII.GetString(client.IncomingDataBuffer, 0, len);
            _client.ReceiveDataAsync(recv);

            CrestronConsole.PrintLine("LEN: {0}", recv_data.Length);
            // Data whose first byte is 0xff raises no FeedbackEvent.
            if (d[0] == 0xff) return;

            FeedbackEvent(new FeedbackEventArgs(recv_data, CurrentGuestMode.Type, CurrentGuestMode.ID));
        }

        /// <summary>
        /// Sends three separate commands in order: open guest access, the raw data as a command of
        /// its own, then close. Each is its own HTTP request, so if one throws, the later ones, the
        /// close included, are not sent.
        /// </summary>
        public void RS232(string type, ushort dev, string data)
        {
            SendCommand(string.Format("{0} {1} GUEST", type, dev));
            SendCommand(string.Format("{0}", data));
            SendCommand("CLOSEACMGUEST");
        }

        /// <summary>
        /// Every setting is passed through as text, so type IN, dev 2 and baud 9600 give IN 2 SG
        /// &lt;state&gt; BR 9600 BIT &lt;bits&gt;.
        /// </summary>
        public void RS232Settings(string type, ushort dev, string state, string baud, string bits)
        {
            SendCommand(string.Format("{0} {1} SG {2} BR {3} BIT {4}", 
                type, dev, state, baud, bits
            ));
        }
    }
}
