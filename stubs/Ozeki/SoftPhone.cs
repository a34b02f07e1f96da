// Stand-in for the Ozeki SDK's softphone, phone line and call. Instead of SIP they speak the
// stand-in telephone server's small UDP text protocol (described at the top of
// stubs/Services/Pbx.cs). What the program does (Start, HangUp, Hold, ...) raises its state
// change at once on the calling thread, except Answer; what the server reports, and the answered
// call, are raised on the softphone's own event thread, in order.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Ozeki.Common;
using Ozeki.Media;

namespace Ozeki.VoIP {
    /// <summary>One protocol message: a verb on the first line, then "Name: value" lines.</summary>
    sealed class Message {
        readonly Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Message(string verb) { Verb = verb; }
        public string Verb { get; }

        public string this[string name] {
            get { return fields.TryGetValue(name, out string value) ? value : ""; }
            set { fields[name] = (value ?? "").Replace('\r', ' ').Replace('\n', ' '); }
        }

        public Message With(string name, object value) {
            this[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
            return this;
        }

        public override string ToString() {
            var text = new StringBuilder(Verb);
            foreach (var field in fields) text.Append('\n').Append(field.Key).Append(": ").Append(field.Value);
            return text.ToString();
        }

        /// <summary>The message on one line for the log, without the secret.</summary>
        public string ForLog() {
            return string.Join("; ", new[] { Verb }.Concat(fields.Select(f => f.Key + "=" + (f.Key == "Secret" ? "***" : f.Value))));
        }

        public static Message Parse(string text) {
            string[] lines = text.Split('\n');
            var message = new Message(lines[0].Trim());
            for (int i = 1; i < lines.Length; i++) {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) message[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            return message;
        }
    }

    sealed class SoftPhone : ISoftPhone {
        readonly UdpClient udp;
        readonly List<CodecPayloadType> codecs;
        readonly List<PhoneLine> lines = new List<PhoneLine>();
        readonly Dictionary<string, PhoneCall> calls = new Dictionary<string, PhoneCall>();
        readonly Dictionary<int, ManualResetEventSlim> waiting = new Dictionary<int, ManualResetEventSlim>();
        readonly BlockingCollection<Action> events = new BlockingCollection<Action>();
        readonly Timer timer;
        readonly object gate = new object();
        int sequence;
        volatile bool closed;

        public SoftPhone(IPAddress address, int minPort, int maxPort) {
            udp = Bind(address, minPort, maxPort);
            codecs = Enum.GetValues(typeof(CodecPayloadType)).Cast<CodecPayloadType>().Where(c => c != CodecPayloadType.All).ToList();
            new Thread(Receive) { IsBackground = true, Name = "softphone receive" }.Start();
            new Thread(Dispatch) { IsBackground = true, Name = "softphone events" }.Start();
            timer = new Timer(_ => Tick(), null, 1000, 1000);
        }

        /// <summary>Address reuse is switched off, which Mono switches on by default, so that two
        /// softphones on one machine never share a port.</summary>
        static UdpClient Bind(IPAddress address, int minPort, int maxPort) {
            for (int port = minPort; port <= maxPort; port++) {
                var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                try {
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                    socket.Bind(new IPEndPoint(address, port));
                    return new UdpClient { Client = socket };
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.AddressAlreadyInUse) {
                    socket.Close();
                }
                catch (SocketException e) {
                    socket.Close();
                    throw new InvalidOperationException("Invalid local address " + address + ": " + e.Message, e);
                }
            }
            throw new InvalidOperationException("No free UDP port between " + minPort + " and " + maxPort);
        }

        public event EventHandler<VoIPEventArgs<IPhoneCall>> IncomingCall;

        public IEnumerable<CodecPayloadType> Codecs { get { lock (gate) return codecs.ToArray(); } }

        /// <summary>The stand-in's messages are not SIP, so there is nothing for a manipulator to change.</summary>
        public void SetSIPMessageManipulator(ISIPMessageManipulator messageManipulator) { }

        /// <summary>
        /// The codec list only feeds the Codecs property; no message carries it, so enabling or
        /// disabling a codec changes nothing about a call, unlike a SIP softphone, which offers its
        /// enabled codecs to the other side when a call is set up.
        /// </summary>
        public void EnableCodec(CodecPayloadType codec) {
            lock (gate) if (codec != CodecPayloadType.All && !codecs.Contains(codec)) codecs.Add(codec);
        }

        public void DisableCodec(CodecPayloadType codec) {
            lock (gate) {
                if (codec == CodecPayloadType.All) codecs.Clear();
                else codecs.Remove(codec);
            }
        }

        public IPhoneLine CreatePhoneLine(SIPAccount account) {
            var line = new PhoneLine(this, account);
            lock (gate) lines.Add(line);
            return line;
        }

        public void RegisterPhoneLine(IPhoneLine line) { ((PhoneLine)line).Register(); }

        /// <summary>Unregisters the line through the softphone that made it, which need not be this one.</summary>
        public void UnregisterPhoneLine(IPhoneLine line) { ((PhoneLine)line)?.Unregister(); }

        public IPhoneCall CreateCallObject(IPhoneLine line, string number) {
            var phoneLine = (PhoneLine)line;
            var dialInfo = new DialInfo(phoneLine.User, phoneLine.SIPAccount.DisplayName, number);
            return new PhoneCall(phoneLine, "c" + Guid.NewGuid().ToString("N"), false, dialInfo, CallState.Initiating);
        }

        /// <summary>Unregisters the lines still registered and stops the softphone.</summary>
        public void Close() {
            if (closed) return;
            foreach (PhoneLine line in LinesNow()) line.Unregister();
            closed = true;
            timer.Dispose();
            events.CompleteAdding();
            udp.Close();
        }

        PhoneLine[] LinesNow() { lock (gate) return lines.ToArray(); }

        internal void Track(PhoneCall call) { lock (gate) calls[call.Id] = call; }
        internal void Forget(PhoneCall call) { lock (gate) calls.Remove(call.Id); }

        internal void Send(Message message, IPEndPoint server) {
            if (closed) return;
            Logger.Log("sent to " + server + ": " + message.ForLog());
            byte[] data = Encoding.UTF8.GetBytes(message.ToString());
            // Each message is sent once and a request the server never answers is not sent again,
            // unlike SIP over UDP, which resends unanswered requests; a lost datagram loses that
            // request, and SendAndWait just stops waiting after two seconds.
            try { udp.Send(data, data.Length, server); } catch (SocketException e) { Logger.Log("send failed: " + e.Message); } catch (ObjectDisposedException) { }
        }

        /// <summary>Sends a request and waits up to two seconds for the server's OK, so that what the
        /// server does about it (e.g. the call record) is done before the program hears of the change.</summary>
        internal void SendAndWait(Message message, IPEndPoint server) {
            int seq = Interlocked.Increment(ref sequence);
            var done = new ManualResetEventSlim();
            lock (gate) waiting[seq] = done;
            Send(message.With("Seq", seq), server);
            done.Wait(2000);
            lock (gate) waiting.Remove(seq);
        }

        /// <summary>Raises an event on the event thread, after those already waiting.</summary>
        internal void Post(Action raise) {
            try { events.Add(raise); } catch (InvalidOperationException) { }
        }

        void Dispatch() {
            foreach (Action raise in events.GetConsumingEnumerable()) {
                try { raise(); } catch (Exception e) { Logger.Log("event handler failed: " + e); }
            }
        }

        void Tick() {
            foreach (PhoneLine line in LinesNow()) line.Tick();
        }

        void Receive() {
            while (!closed) {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try {
                    data = udp.Receive(ref from);
                }
                catch (ObjectDisposedException) {
                    return;
                }
                catch (SocketException) {
                    continue;
                }
                Message message = Message.Parse(Encoding.UTF8.GetString(data));
                Logger.Log("received from " + from + ": " + message.ForLog());
                try { Handle(message, from); } catch (Exception e) { Logger.Log("message not handled: " + e); }
            }
        }

        void Handle(Message message, IPEndPoint from) {
            switch (message.Verb) {
                case "OK":
                    lock (gate) if (int.TryParse(message["Seq"], out int seq) && waiting.TryGetValue(seq, out var done)) done.Set();
                    break;
                case "REGISTERED":
                case "REGFAILED":
                    LinesNow().FirstOrDefault(l => l.User == message["User"])?.OnRegistration(message.Verb == "REGISTERED");
                    break;
                case "INVITE":
                    OnInvite(message, from);
                    break;
                default:
                    PhoneCall call;
                    lock (gate) calls.TryGetValue(message["Call"], out call);
                    if (call != null) Post(() => call.OnServer(message));
                    break;
            }
        }

        /// <summary>An incoming call. The answer to the server goes out at once; the program hears of
        /// the call on the event thread. A line in do-not-disturb refuses it as busy, after telling
        /// the program of it all the same.</summary>
        void OnInvite(Message message, IPEndPoint from) {
            PhoneLine line = LinesNow().FirstOrDefault(l => l.User == message["To"] && l.Registered);
            var reply = new Message("BUSY").With("Call", message["Call"]);
            if (line == null) {
                Send(reply, from);
                return;
            }
            var dialInfo = new DialInfo(message["From"], message["Name"], message["To"]);
            if (line.DoNotDisturb) {
                var refused = new PhoneCall(line, message["Call"], true, dialInfo, CallState.Busy);
                Send(reply, from);
                Post(() => IncomingCall?.Invoke(this, new VoIPEventArgs<IPhoneCall>(refused)));
                return;
            }
            var call = new PhoneCall(line, message["Call"], true, dialInfo, CallState.Ringing);
            Track(call);
            Send(new Message("RINGING").With("Call", call.Id), from);
            Post(() => {
                IncomingCall?.Invoke(this, new VoIPEventArgs<IPhoneCall>(call));
                call.OnRinging();
                if (line.AutoAnswer) call.Answer();
            });
        }
    }

    sealed class PhoneLine : IPhoneLine {
        readonly SoftPhone phone;
        readonly object gate = new object();
        RegState? state;
        DateTime requested, lastKeepAlive;
        bool doNotDisturb;

        public PhoneLine(SoftPhone phone, SIPAccount account) {
            this.phone = phone;
            SIPAccount = account;
            Server = ParseServer(account.DomainServerHost);
        }

        static IPEndPoint ParseServer(string hostAndPort) {
            string host = hostAndPort;
            int port = 5060;
            int colon = hostAndPort.LastIndexOf(':');
            if (colon > 0) {
                host = hostAndPort.Substring(0, colon);
                port = int.Parse(hostAndPort.Substring(colon + 1), CultureInfo.InvariantCulture);
            }
            if (!IPAddress.TryParse(host, out IPAddress address))
                address = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            return new IPEndPoint(address, port);
        }

        public SIPAccount SIPAccount { get; }
        public PhoneLineConfig Config { get; } = new PhoneLineConfig();
        public bool AutoAnswer { get; set; }
        public event EventHandler<RegistrationStateChangedArgs> RegistrationStateChanged;

        /// <summary>In do-not-disturb the line refuses incoming calls as busy; the server is told, for its presence list.</summary>
        public bool DoNotDisturb {
            get { return doNotDisturb; }
            set {
                doNotDisturb = value;
                if (Registered) phone.Send(new Message("DND").With("User", User).With("State", value ? "on" : "off"), Server);
            }
        }

        internal IPEndPoint Server { get; }
        internal SoftPhone Phone { get { return phone; } }
        internal string User { get { return SIPAccount.UserName; } }
        internal bool Registered { get { lock (gate) return state == RegState.RegistrationSucceeded; } }

        internal void Register() {
            lock (gate) {
                state = RegState.RegistrationInProgress;
                requested = DateTime.UtcNow;
            }
            Raise(RegState.RegistrationInProgress);
            int expires = Math.Max(30, 3 * Config.KeepAliveInterval);
            phone.Send(new Message("REGISTER").With("User", User).With("Secret", SIPAccount.RegisterPassword).With("Expires", expires), Server);
        }

        internal void Unregister() {
            lock (gate) {
                if (state == null) return;
                state = null;
            }
            phone.Send(new Message("UNREGISTER").With("User", User), Server);
        }

        /// <summary>The server's answer to REGISTER, or REGFAILED when it no longer knows a registered line.</summary>
        internal void OnRegistration(bool succeeded) {
            lock (gate) {
                if (succeeded ? state != RegState.RegistrationInProgress : state == null || state == RegState.RegistrationFailed) return;
                state = succeeded ? RegState.RegistrationSucceeded : RegState.RegistrationFailed;
                lastKeepAlive = DateTime.UtcNow;
            }
            Raise(succeeded ? RegState.RegistrationSucceeded : RegState.RegistrationFailed);
        }

        /// <summary>Once a second: a registration unanswered for five seconds fails; a registered line keeps itself alive.</summary>
        internal void Tick() {
            bool failed = false, keepAlive = false;
            lock (gate) {
                DateTime now = DateTime.UtcNow;
                // A REGISTER left unanswered fails after five seconds here; under SIP's default
                // timers a request over UDP is given up only after 64 × T1, 32 seconds with the
                // default T1 of 500 ms.
                if (state == RegState.RegistrationInProgress && now - requested > TimeSpan.FromSeconds(5)) {
                    state = RegState.RegistrationFailed;
                    failed = true;
                }
                else if (state == RegState.RegistrationSucceeded && now - lastKeepAlive >= TimeSpan.FromSeconds(Config.KeepAliveInterval)) {
                    lastKeepAlive = now;
                    keepAlive = true;
                }
            }
            if (failed) Raise(RegState.RegistrationFailed);
            if (keepAlive) phone.Send(new Message("OPTIONS").With("User", User), Server);
        }

        void Raise(RegState newState) {
            phone.Post(() => RegistrationStateChanged?.Invoke(this, new RegistrationStateChangedArgs(newState)));
        }
    }

    sealed class PhoneCall : IPhoneCall {
        static readonly CallState[] Talking = { CallState.Answered, CallState.Hold, CallState.HoldReceived };
        static readonly CallState[] Ended = { CallState.Completed, CallState.Busy, CallState.Rejected, CallState.Cancelled, CallState.Error };
        readonly PhoneLine line;
        readonly bool incoming;
        readonly object gate = new object();
        CallState state, lastEvent = CallState.Initiating;
        bool started;

        internal PhoneCall(PhoneLine line, string id, bool incoming, DialInfo dialInfo, CallState state) {
            this.line = line;
            this.incoming = incoming;
            this.state = state;
            Id = id;
            DialInfo = dialInfo;
        }

        internal string Id { get; }
        public DialInfo DialInfo { get; }
        public CallState CallState { get { lock (gate) return state; } }
        public event EventHandler<CallStateChangedArgs> CallStateChanged;
        public event EventHandler<VoIPEventArgs<DtmfInfo>> DtmfReceived;

        bool Is(params CallState[] states) { lock (gate) return states.Contains(state); }

        /// <summary>Moves to newState (null keeps the state) and raises evt, if the call is in one of
        /// the given states. PrevState is the state that the previous event reported.</summary>
        bool Change(CallState evt, CallState? newState, params CallState[] from) {
            CallState prev;
            lock (gate) {
                if (!from.Contains(state)) return false;
                prev = lastEvent;
                lastEvent = evt;
                if (newState.HasValue) state = newState.Value;
            }
            if (Ended.Contains(evt)) line.Phone.Forget(this);
            CallStateChanged?.Invoke(this, new CallStateChangedArgs(evt, prev));
            return true;
        }

        Message Request(string verb) { return new Message(verb).With("Call", Id); }

        public void Start() {
            lock (gate) {
                if (incoming || started) return;
                started = true;
            }
            line.Phone.Track(this);
            Change(CallState.Initiating, CallState.Initiating, CallState.Initiating);
            line.Phone.Send(Request("INVITE").With("User", line.User).With("To", DialInfo.Dialed), line.Server);
        }

        /// <summary>As with SIP, where the call is up once the caller's side acknowledges the answer,
        /// the state change comes on the event thread, after the events already waiting there.</summary>
        public void Answer() {
            if (!incoming || !Is(CallState.Ringing)) return;
            line.Phone.Send(Request("ANSWER"), line.Server);
            line.Phone.Post(() => {
                if (Change(CallState.Answered, CallState.Answered, CallState.Ringing))
                    Change(CallState.Connected, null, CallState.Answered);
            });
        }

        public void Reject() {
            if (!incoming || !Is(CallState.Ringing)) return;
            line.Phone.SendAndWait(Request("REJECT"), line.Server);
            Change(CallState.Rejected, CallState.Rejected, CallState.Ringing);
        }

        /// <summary>Ends a call in progress, cancels an outgoing call not yet answered, or refuses an incoming one.</summary>
        public void HangUp() {
            if (Is(Talking)) {
                line.Phone.SendAndWait(Request("HANGUP"), line.Server);
                Change(CallState.Completed, CallState.Completed, Talking);
            }
            else if (!incoming && started && Is(CallState.Initiating, CallState.Ringing)) {
                line.Phone.SendAndWait(Request("CANCEL"), line.Server);
                Change(CallState.Cancelled, CallState.Cancelled, CallState.Initiating, CallState.Ringing);
            }
            else if (incoming) {
                Reject();
            }
        }

        public void Hold() {
            if (!Is(CallState.Answered)) return;
            line.Phone.Send(Request("HOLD"), line.Server);
            Change(CallState.OnHold, CallState.Hold, CallState.Answered);
        }

        public void Unhold() {
            if (!Is(CallState.Hold)) return;
            line.Phone.Send(Request("UNHOLD"), line.Server);
            Change(CallState.Connected, CallState.Answered, CallState.Hold);
        }

        /// <summary>Hands the other side to the target number; this call ends.</summary>
        public void BlindTransfer(string target) {
            if (!Is(Talking)) return;
            line.Phone.SendAndWait(Request("TRANSFER").With("To", target), line.Server);
            Change(CallState.Completed, CallState.Completed, Talking);
        }

        /// <summary>Connects this call's other side with the target call's other side; both calls end here.</summary>
        public void AttendedTransfer(IPhoneCall target) {
            var other = (PhoneCall)target;
            if (!Is(Talking) || !other.Is(Talking)) return;
            line.Phone.SendAndWait(Request("ATTENDED").With("With", other.Id), line.Server);
            Change(CallState.Completed, CallState.Completed, Talking);
            other.Change(CallState.Completed, CallState.Completed, Talking);
        }

        /// <summary>Sends the key to the other side; a key press is one message, so stopping it sends nothing.</summary>
        public void StartDTMFSignal(DtmfNamedEvents signal) {
            if (!Is(CallState.Answered)) return;
            string key = signal == DtmfNamedEvents.Star ? "*" : signal == DtmfNamedEvents.Hash ? "#" : ((int)signal).ToString(CultureInfo.InvariantCulture);
            line.Phone.Send(Request("DTMF").With("Digit", key), line.Server);
        }

        public void StopDTMFSignal(DtmfNamedEvents signal) { }

        internal void OnRinging() { Change(CallState.Ringing, CallState.Ringing, CallState.Ringing); }

        /// <summary>What the server reports about this call; raised on the event thread.</summary>
        internal void OnServer(Message message) {
            CallState[] setup = { CallState.Initiating, CallState.Ringing };
            switch (message.Verb) {
                case "RINGING":
                    Change(CallState.Ringing, CallState.Ringing, CallState.Initiating);
                    break;
                case "ANSWER":
                    if (Change(CallState.Answered, CallState.Answered, setup)) Change(CallState.Connected, null, CallState.Answered);
                    break;
                case "BUSY":
                    Change(CallState.Busy, CallState.Busy, setup);
                    break;
                case "REJECT":
                    Change(CallState.Rejected, CallState.Rejected, setup);
                    break;
                case "CANCEL":
                    Change(CallState.Cancelled, CallState.Cancelled, setup);
                    break;
                case "ERROR":
                    Change(CallState.Error, CallState.Error, setup.Concat(Talking).ToArray());
                    break;
                case "HANGUP":
                    if (Change(CallState.Completing, null, Talking)) Change(CallState.Completed, CallState.Completed, Talking);
                    else Change(CallState.Cancelled, CallState.Cancelled, setup);
                    break;
                case "HOLD":
                    Change(CallState.HoldReceived, CallState.HoldReceived, CallState.Answered);
                    break;
                case "UNHOLD":
                    Change(CallState.Connected, CallState.Answered, CallState.HoldReceived);
                    break;
                case "DTMF":
                    if (Is(Talking)) DtmfReceived?.Invoke(this, new VoIPEventArgs<DtmfInfo>(new DtmfInfo(message["Digit"])));
                    break;
            }
        }
    }
}
