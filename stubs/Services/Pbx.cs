// Stand-in for the telephone server's call handling (an Asterisk box with SIP phones). It keeps
// the registered lines and the live calls, connects calls between registered extensions, plays
// the outside line for any number that is no extension, and writes asteriskcdrdb.cdr when a call
// ends. It speaks a small protocol of its own with the stand-in softphone (stubs/Ozeki):
//
// One UDP datagram per message, UTF-8 text: a verb on the first line, then "Name: value" lines.
// Phone to server:
//   REGISTER User, Secret, Expires     answered REGISTERED User, or REGFAILED User (wrong secret)
//   OPTIONS User                       keep-alive; answered OK, or REGFAILED User when the line is unknown
//   UNREGISTER User                    DND User, State (on/off)
//   INVITE Call, User, To              the phone calls To; Call is the phone's id for its call
//   RINGING Call, BUSY Call            the phone's answer to an INVITE from the server
//   ANSWER, REJECT, CANCEL, HANGUP, HOLD, UNHOLD Call
//   DTMF Call, Digit                   TRANSFER Call, To (blind)
//   ATTENDED Call, With                connects the other sides of the phone's two calls
//   Any of these carrying Seq is answered OK Seq once the server has acted on it.
// Server to phone:
//   INVITE Call, From, Name, To        an incoming call: caller's number, display text, number dialled
//   RINGING, ANSWER, BUSY, REJECT, ERROR Call   about the phone's outgoing call
//   CANCEL Call                        the call ended before it was answered
//   HANGUP, HOLD, UNHOLD Call          DTMF Call, Digit
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Services;

/// <summary>One protocol message: a verb on the first line, then "Name: value" lines.</summary>
sealed class Message {
    readonly Dictionary<string, string> fields = new(StringComparer.OrdinalIgnoreCase);

    public Message(string verb) { Verb = verb; }
    public string Verb { get; }

    public string this[string name] {
        get => fields.TryGetValue(name, out string value) ? value : "";
        set => fields[name] = (value ?? "").Replace('\r', ' ').Replace('\n', ' ');
    }

    public Message With(string name, object value) {
        this[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
        return this;
    }

    public override string ToString() => Verb + string.Concat(fields.Select(f => "\n" + f.Key + ": " + f.Value));
    public string ForLog() => string.Join("; ", new[] { Verb }.Concat(fields.Select(f => f.Key + "=" + (f.Key == "Secret" ? "***" : f.Value))));

    public static Message Parse(string text) {
        string[] lines = text.Split('\n');
        var message = new Message(lines[0].Trim());
        foreach (string line in lines.Skip(1)) {
            int colon = line.IndexOf(':');
            if (colon > 0) message[line[..colon].Trim()] = line[(colon + 1)..].Trim();
        }
        return message;
    }
}

sealed class Line {
    public string Extension, Name;
    public IPEndPoint EndPoint;
    public DateTime Seen;
    public int ExpiresSeconds;
}

/// <summary>One side of a call: an extension's phone, or the outside line (no Line).</summary>
sealed class Leg {
    public string Channel, Number, Name, CallId;
    public Line Line;
    public bool Established;   // its phone's call is answered, so a new connection is not announced to it
    public bool Held;          // this side put the call on hold
    public bool Rang;          // as callee: it said it is ringing
}

sealed class Call {
    public string UniqueId, Dialed;
    public Leg Caller, Callee;
    public DateTime Start, Invited;
    public DateTime? Answered;
}

sealed class Pbx {
    static readonly TimeSpan OutsideAnswers = TimeSpan.FromSeconds(1), Unreachable = TimeSpan.FromSeconds(3), RingTimeout = TimeSpan.FromSeconds(60);
    readonly Store store;
    readonly object gate = new();
    readonly Dictionary<string, Line> lines = new();
    readonly List<Call> calls = new();
    readonly HashSet<string> doNotDisturb = new();
    UdpClient udp;
    Timer timer;
    int counter;

    public Pbx(Store store) { this.store = store; }

    public void Start(IPEndPoint endPoint) {
        udp = new UdpClient(endPoint);
        new Thread(Receive) { IsBackground = true, Name = "pbx receive" }.Start();
        timer = new Timer(_ => {
            try {
                lock (gate) Sweep();
            }
            catch (Exception e) {
                Log("sweep failed: " + e);
            }
        }, null, 250, 250);
    }

    static void Log(string text) => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);

    void Receive() {
        while (true) {
            var from = new IPEndPoint(IPAddress.Any, 0);
            byte[] data;
            try { data = udp.Receive(ref from); } catch (SocketException) { continue; }
            Message message = Message.Parse(Encoding.UTF8.GetString(data));
            Log("from " + from + ": " + message.ForLog());
            try {
                lock (gate) Handle(message, from);
            }
            catch (Exception e) {
                Log("not handled: " + e);
            }
        }
    }

    void Send(IPEndPoint to, Message message) {
        Log("to " + to + ": " + message.ForLog());
        byte[] data = Encoding.UTF8.GetBytes(message.ToString());
        try {
            udp.Send(data, data.Length, to);
        }
        catch (SocketException e) {
            Log("not sent: " + e.Message);
        }
    }

    /// <summary>Tells a phone about its call; the outside line needs no telling.</summary>
    void Tell(Leg leg, string verb, string field = null, string value = null) {
        if (leg?.Line == null) return;
        var message = new Message(verb).With("Call", leg.CallId);
        if (field != null) message[field] = value;
        Send(leg.Line.EndPoint, message);
    }

    string NextChannel(string peer) => $"SIP/{peer}-{++counter:x8}";
    Line LineOf(string extension) => extension != null && lines.TryGetValue(extension, out Line line) ? line : null;
    Call CallOf(Leg leg) => calls.FirstOrDefault(c => c.Caller == leg || c.Callee == leg);
    static Leg Other(Call call, Leg leg) => call.Caller == leg ? call.Callee : call.Caller;

    Leg FindLeg(string callId) {
        foreach (Call call in calls) {
            if (call.Caller.CallId == callId && call.Caller.Line != null) return call.Caller;
            if (call.Callee?.CallId == callId && call.Callee.Line != null) return call.Callee;
        }
        return null;
    }

    void Handle(Message message, IPEndPoint from) {
        Line line = LineOf(message["User"]);
        bool fromLine = line != null && line.EndPoint.Equals(from);
        switch (message.Verb) {
            case "REGISTER":
                Register(message, from);
                return;
            case "UNREGISTER":
                if (fromLine) Drop(line);
                break;
            case "OPTIONS":
                if (fromLine) line.Seen = DateTime.UtcNow;
                else {
                    Send(from, new Message("REGFAILED").With("User", message["User"]));
                    return;
                }
                break;
            case "DND":
                if (fromLine) SetDoNotDisturb(line.Extension, message["State"] == "on");
                break;
            case "INVITE":
                if (!fromLine) {
                    Send(from, new Message("ERROR").With("Call", message["Call"]));
                    break;
                }
                line.Seen = DateTime.UtcNow;
                Dial(new Leg { Channel = NextChannel(line.Extension), Number = line.Extension, Name = line.Name, CallId = message["Call"], Line = line }, message["To"]);
                break;
            default:
                Leg leg = FindLeg(message["Call"]);
                if (leg != null && leg.Line.EndPoint.Equals(from)) OnCallMessage(message, leg, CallOf(leg));
                break;
        }
        if (message["Seq"] != "") Send(from, new Message("OK").With("Seq", message["Seq"]));
    }

    void Register(Message message, IPEndPoint from) {
        string extension = message["User"];
        if (!store.SecretMatches(extension, message["Secret"])) {
            Send(from, new Message("REGFAILED").With("User", extension));
            return;
        }
        Line old = LineOf(extension);
        if (old != null && !old.EndPoint.Equals(from)) Drop(old);
        string name = store.Users().Where(u => u.Extension == extension).Select(u => u.Name).FirstOrDefault() ?? extension;
        int expires = int.TryParse(message["Expires"], out int seconds) ? seconds : 180;
        lines[extension] = new Line { Extension = extension, Name = name, EndPoint = from, Seen = DateTime.UtcNow, ExpiresSeconds = expires };
        Send(from, new Message("REGISTERED").With("User", extension));
    }

    /// <summary>Forgets a line and ends its calls, as when the phone is gone.</summary>
    void Drop(Line line) {
        if (lines.GetValueOrDefault(line.Extension) == line) lines.Remove(line.Extension);
        foreach (Call call in calls.Where(c => c.Caller.Line == line || c.Callee?.Line == line).ToList()) {
            Leg gone = call.Caller.Line == line ? call.Caller : call.Callee;
            End(call, call.Answered != null ? "ANSWERED" : "FAILED", "ERROR", gone);
        }
    }

    void OnCallMessage(Message message, Leg leg, Call call) {
        bool isCallee = call.Callee == leg;
        switch (message.Verb) {
            case "RINGING":
                if (isCallee && !leg.Rang) {
                    leg.Rang = true;
                    if (!call.Caller.Established) Tell(call.Caller, "RINGING");
                }
                break;
            case "ANSWER":
                if (isCallee && call.Answered == null) Answer(call);
                break;
            case "REJECT":
                if (isCallee && call.Answered == null) End(call, "NO ANSWER", "REJECT", leg);
                break;
            case "BUSY":
                if (isCallee && call.Answered == null) End(call, "BUSY", "BUSY", leg);
                break;
            case "CANCEL":
            case "HANGUP":
                Hangup(leg);
                break;
            case "HOLD":
            case "UNHOLD":
                leg.Held = message.Verb == "HOLD";
                Tell(Other(call, leg), message.Verb);
                break;
            case "DTMF":
                Tell(Other(call, leg), "DTMF", "Digit", message["Digit"]);
                break;
            case "TRANSFER":
                Transfer(leg, message["To"]);
                break;
            case "ATTENDED":
                Leg second = FindLeg(message["With"]);
                if (second != null && second.Line == leg.Line) AttendedTransfer(leg, second);
                break;
        }
    }

    /// <summary>The leg calls number: a registered extension rings (it is busy while in another
    /// call: no call waiting); a known extension that is not registered is busy; any other number
    /// is the outside line, which rings and then answers.</summary>
    Call Dial(Leg from, string number) {
        var call = new Call { UniqueId = $"{DateTimeOffset.UtcNow.ToUnixTimeSeconds()}.{++counter}", Dialed = number, Caller = from, Start = DateTime.Now, Invited = DateTime.UtcNow };
        calls.Add(call);
        Line line = LineOf(number);
        bool inCall = calls.Any(c => c != call && (c.Caller.Line == line || c.Callee?.Line == line));
        if (line != null && line != from.Line && !inCall) {
            call.Callee = new Leg { Channel = NextChannel(number), Number = number, Name = line.Name, CallId = "s" + call.UniqueId, Line = line };
            Send(line.EndPoint, new Message("INVITE").With("Call", call.Callee.CallId).With("From", from.Number).With("Name", from.Name).With("To", number));
        }
        else if (line != null || store.Users().Any(u => u.Extension == number)) {
            End(call, line != null ? "BUSY" : "FAILED", "BUSY");
        }
        else {
            call.Callee = new Leg { Channel = NextChannel("trunk"), Number = number, Name = number, Rang = true };
            if (!from.Established) Tell(from, "RINGING");
        }
        return call;
    }

    void Answer(Call call) {
        call.Answered = DateTime.Now;
        bool announce = !call.Caller.Established;
        call.Caller.Established = call.Callee.Established = true;
        if (announce) Tell(call.Caller, "ANSWER");
    }

    /// <summary>A side hangs up: the call ends, or, not yet answered, is cancelled or refused.</summary>
    void Hangup(Leg leg) {
        Call call = CallOf(leg);
        if (call.Answered != null) End(call, "ANSWERED", null, leg);
        else End(call, "NO ANSWER", "REJECT", leg);
    }

    /// <summary>Ends the call: writes its record first, then tells each side that has a phone and is
    /// not in quiet: HANGUP if it was talking, CANCEL if it was still ringing, else callerVerb.</summary>
    void End(Call call, string disposition, string callerVerb, params Leg[] quiet) {
        if (!calls.Remove(call)) return;
        WriteCdr(call, disposition);
        foreach (Leg leg in new[] { call.Caller, call.Callee }) {
            if (leg == null || quiet.Contains(leg)) continue;
            leg.Held = false;
            if (leg.Established) Tell(leg, "HANGUP");
            else if (leg == call.Callee) Tell(leg, "CANCEL");
            else Tell(leg, callerVerb);
        }
    }

    void WriteCdr(Call call, string disposition) {
        DateTime end = DateTime.Now;
        int billSec = call.Answered == null ? 0 : (int)(end - call.Answered.Value).TotalSeconds;
        string recording = call.Answered == null ? "" : call.UniqueId + ".wav";
        try {
            if (recording != "") store.WriteRecording(recording, billSec);
            store.WriteCdr(new CdrRow {
                CallDate = call.Start, Clid = $"\"{call.Caller.Name}\" <{call.Caller.Number}>", Src = call.Caller.Number, Dst = call.Dialed,
                DContext = call.Caller.Line != null ? "from-internal" : "from-trunk", Channel = call.Caller.Channel, DstChannel = call.Callee?.Channel ?? "",
                LastApp = "Dial", LastData = DialData(call), Duration = (int)(end - call.Start).TotalSeconds, BillSec = billSec,
                Disposition = disposition, UniqueId = call.UniqueId, UserField = recording == "" ? "" : "audio:" + recording
            });
        }
        catch (Exception e) {
            Log("cdr not written: " + e.Message);
        }
    }

    static string DialData(Call call) => $"SIP/{(call.Callee != null && call.Callee.Line == null ? "trunk" : call.Dialed)}/{call.Dialed},60";

    /// <summary>Blind transfer: this side leaves, the other side calls the target.</summary>
    void Transfer(Leg leg, string target) {
        Call call = CallOf(leg);
        Leg other = Other(call, leg);
        if (call.Answered == null || other == null) return;
        End(call, "ANSWERED", null, leg, other);
        other.Held = false;
        Tell(other, "UNHOLD");
        Dial(other, target);
    }

    /// <summary>Attended transfer: the phone's two calls end and their other sides talk to each other.</summary>
    void AttendedTransfer(Leg first, Leg second) {
        Call one = CallOf(first), two = CallOf(second);
        Leg a = Other(one, first), c = Other(two, second);
        if (one.Answered == null || two.Answered == null) return;
        End(one, "ANSWERED", null, first, a);
        End(two, "ANSWERED", null, second, c);
        calls.Add(new Call { UniqueId = $"{DateTimeOffset.UtcNow.ToUnixTimeSeconds()}.{++counter}", Dialed = c.Number, Caller = a, Callee = c, Start = DateTime.Now, Answered = DateTime.Now });
        a.Held = c.Held = false;
        Tell(a, "UNHOLD");
        Tell(c, "UNHOLD");
    }

    /// <summary>Every 250 ms: the outside line answers, unanswered calls give up, silent lines expire.</summary>
    void Sweep() {
        DateTime now = DateTime.UtcNow;
        foreach (Call call in calls.Where(c => c.Answered == null).ToList()) {
            if (!calls.Contains(call)) continue;
            if (call.Callee.Line == null && now - call.Invited >= OutsideAnswers) Answer(call);
            else if (call.Callee.Line != null && !call.Callee.Rang && now - call.Invited > Unreachable) {
                Log("line " + call.Callee.Line.Extension + " does not answer: dropped");
                Drop(call.Callee.Line);
            }
            else if (now - call.Invited > RingTimeout) End(call, "NO ANSWER", "CANCEL");
        }
        foreach (Line line in lines.Values.Where(l => now - l.Seen > TimeSpan.FromSeconds(l.ExpiresSeconds)).ToList()) {
            Log("line " + line.Extension + " expired");
            Drop(line);
        }
    }

    // ---- what the HTTPS pages ask ----

    public void SetDoNotDisturb(string extension, bool on) {
        lock (gate) {
            if (on) doNotDisturb.Add(extension);
            else doNotDisturb.Remove(extension);
        }
    }

    /// <summary>hangup.php: ends every call of the extension; both sides are told.</summary>
    public int HangupExtension(string extension) {
        lock (gate) {
            var ended = calls.Where(c => c.Caller.Line?.Extension == extension || c.Callee?.Line?.Extension == extension).ToList();
            foreach (Call call in ended) End(call, call.Answered != null ? "ANSWERED" : "NO ANSWER", "CANCEL");
            return ended.Count;
        }
    }

    /// <summary>redirect.php: the channel leaves its call (the other side is hung up) and calls the extension.</summary>
    public bool Redirect(string channel, string extension) {
        lock (gate) {
            Call call = calls.FirstOrDefault(c => c.Caller.Channel == channel || c.Callee?.Channel == channel);
            if (call == null || call.Answered == null) return false;
            Leg leg = call.Caller.Channel == channel ? call.Caller : call.Callee;
            End(call, "ANSWERED", null, leg);
            Dial(leg, extension);
            return true;
        }
    }

    /// <summary>The tester's request: the outside line rings a registered extension. Returns the
    /// outside channel, or null when the extension is not registered.</summary>
    public string RingFromOutside(string extension, string from, string name) {
        lock (gate) {
            if (LineOf(extension) == null) return null;
            var leg = new Leg { Channel = NextChannel("trunk"), Number = from, Name = string.IsNullOrEmpty(name) ? from : name };
            Dial(leg, extension);
            return leg.Channel;
        }
    }

    /// <summary>The tester's request: the outside line with this number hangs up.</summary>
    public int HangupOutside(string number) {
        lock (gate) {
            var legs = calls.SelectMany(c => new[] { c.Caller, c.Callee }).Where(l => l != null && l.Line == null && l.Number == number).ToList();
            foreach (Leg leg in legs) Hangup(leg);
            return legs.Count;
        }
    }

    /// <summary>presence.php, in three '*'-separated sections as Asterisk prints them: the hints
    /// (Idle, InUse, Ringing, Hold; Unavailable when not registered), the DND entries, and the
    /// channels that are dialling ("core show channels concise"; numbers holding '*' are left out).</summary>
    public string Presence() {
        var users = store.Users();
        lock (gate) {
            var text = new StringBuilder("\n    -= Registered Asterisk Dial Plan Hints =-\n");
            foreach (var (extension, _) in users)
                text.AppendLine(string.Format("{0,20}: {1,-20} State:{2,-15} Watchers {3,2}", extension + "@ext-local", "SIP/" + extension, HintState(extension), 0));
            text.AppendLine("----------------").AppendLine($"- {users.Count} hints registered");
            text.Append('*');
            foreach (string extension in doNotDisturb.OrderBy(e => e)) text.AppendLine(string.Format("{0,-50}: YES", "/DND/" + extension));
            text.AppendLine($"{doNotDisturb.Count} results found.");
            text.Append('*');
            DateTime now = DateTime.Now;
            foreach (Call call in calls.Where(c => c.Callee != null && !(c.Caller.Number + c.Dialed).Contains('*'))) {
                int seconds = call.Answered == null ? 0 : (int)(now - call.Answered.Value).TotalSeconds;
                text.AppendLine(string.Join("!", call.Caller.Channel, call.Caller.Line != null ? "from-internal" : "from-trunk", call.Dialed, "1",
                    call.Answered != null ? "Up" : "Ring", "Dial", DialData(call), call.Caller.Number, "", "", "3", seconds, call.Callee.Channel, call.UniqueId));
            }
            return text.ToString();
        }
    }

    string HintState(string extension) {
        Line line = LineOf(extension);
        if (line == null) return "Unavailable";
        var legs = calls.SelectMany(c => new[] { (Call: c, Leg: c.Caller), (Call: c, Leg: c.Callee) }).Where(x => x.Leg?.Line == line).ToList();
        if (legs.Any(x => x.Call.Answered != null && !x.Leg.Held)) return "InUse";
        if (legs.Any(x => x.Leg.Held)) return "Hold";
        if (legs.Any(x => x.Call.Callee == x.Leg)) return "Ringing";
        return legs.Count > 0 ? "InUse" : "Idle";
    }
}
