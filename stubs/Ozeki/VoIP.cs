// Stand-in for the Ozeki SDK's Ozeki.VoIP namespace, public part: the states, event arguments,
// interfaces and small classes that DraleRel names. The working part is in SoftPhone.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Ozeki.Media;

namespace Ozeki.VoIP {
    /// <summary>
    /// The call's state. CallState (the property) is one of Initiating, Ringing, Answered (talking),
    /// Hold (held here), HoldReceived (held by the other side) or an end state. CallStateChanged
    /// also reports the passing steps Connected (talking begins or resumes), OnHold (held here) and
    /// Completing (the other side hung up; Completed follows). RingingWithEarlyMedia never occurs.
    /// </summary>
    public enum CallState {
        Initiating, Ringing, RingingWithEarlyMedia, Answered, Connected, OnHold, Hold, HoldReceived,
        Completing, Completed, Busy, Rejected, Cancelled, Error
    }

    public enum RegState { RegistrationInProgress, RegistrationSucceeded, RegistrationFailed }

    /// <summary>Named only as the item type of an error event that the stand-in never raises.</summary>
    public enum CallError { }

    public enum KeepAliveMode { OPTIONS }

    /// <summary>RFC 4733 event codes: 0-9 are the digits themselves.</summary>
    public enum DtmfNamedEvents { Star = 10, Hash = 11 }

    public enum CodecPayloadType {
        All, G722, iLBC, Speex_8, Speex_16, Speex_24, Speex_32, G729A, G729, GSM, RED,
        G726_16, G726_24, G726_32, G726_40, G726A_24, G726A_32, PCMA, PCMU, Reserved_97, SILK, T_140, Telephone_event
    }

    public class CallStateChangedArgs : EventArgs {
        internal CallStateChangedArgs(CallState state, CallState prevState) { State = state; PrevState = prevState; }
        public CallState State { get; }
        public CallState PrevState { get; }
    }

    public class RegistrationStateChangedArgs : EventArgs {
        internal RegistrationStateChangedArgs(RegState state) { State = state; }
        public RegState State { get; }
    }

    /// <summary>A DTMF tone received from the other side; ToString gives the key ("0"-"9", "*", "#").</summary>
    public class DtmfInfo {
        readonly string key;
        internal DtmfInfo(string key) { this.key = key; }
        public override string ToString() { return key; }
    }

    /// <summary>Who calls whom: for an incoming call the caller's number and display text and the
    /// number dialled; for an outgoing call this line's user and display name and the number dialled.</summary>
    public class DialInfo {
        internal DialInfo(string callerId, string callerDisplay, string dialed) { CallerID = callerId; CallerDisplay = callerDisplay; Dialed = dialed; }
        public string CallerID { get; }
        public string CallerDisplay { get; }
        public string Dialed { get; }
    }

    public class SIPAccount {
        /// <param name="domainServerHost">The telephone server as "ip:port" (port 5060 when left out).</param>
        public SIPAccount(bool registrationRequired, string displayName, string userName, string registerName, string registerPassword, string domainServerHost) {
            DisplayName = displayName;
            UserName = userName;
            RegisterPassword = registerPassword;
            DomainServerHost = domainServerHost;
        }
        public string DisplayName { get; }
        internal string UserName { get; }
        internal string RegisterPassword { get; }
        internal string DomainServerHost { get; }
    }

    public class PhoneLineConfig {
        public KeepAliveMode KeepAliveMode { get; set; } = KeepAliveMode.OPTIONS;
        /// <summary>Seconds between keep-alive messages to the server.</summary>
        public int KeepAliveInterval { get; set; } = 60;
    }

    /// <summary>Implemented by the program's own SIP message manipulator. The stand-in's messages are
    /// not SIP, so it has nothing to hand such an object; the softphone only keeps it.</summary>
    public interface ISIPMessageManipulator { }

    public interface IBaseCall {
        DialInfo DialInfo { get; }
    }

    public interface IOzBaseCall : IBaseCall {
        CallState CallState { get; }
        event EventHandler<CallStateChangedArgs> CallStateChanged;
    }

    public interface ICall {
        void StartDTMFSignal(DtmfNamedEvents signal);
        void StopDTMFSignal(DtmfNamedEvents signal);
    }

    public interface IOzPhoneCall : IOzBaseCall, ICall {
        void Start();
        void Answer();
        void Reject();
        void HangUp();
        void Hold();
        void Unhold();
        event EventHandler<VoIPEventArgs<DtmfInfo>> DtmfReceived;
    }

    public interface IPhoneCall : IOzPhoneCall {
        void BlindTransfer(string target);
        void AttendedTransfer(IPhoneCall target);
    }

    public interface IPhoneLine {
        SIPAccount SIPAccount { get; }
        PhoneLineConfig Config { get; }
        bool DoNotDisturb { get; set; }
        bool AutoAnswer { get; set; }
        event EventHandler<RegistrationStateChangedArgs> RegistrationStateChanged;
    }

    public interface ISoftPhone {
        event EventHandler<VoIPEventArgs<IPhoneCall>> IncomingCall;
        IEnumerable<CodecPayloadType> Codecs { get; }
        void SetSIPMessageManipulator(ISIPMessageManipulator manipulator);
        void EnableCodec(CodecPayloadType codec);
        void DisableCodec(CodecPayloadType codec);
        IPhoneLine CreatePhoneLine(SIPAccount account);
        void RegisterPhoneLine(IPhoneLine line);
        void UnregisterPhoneLine(IPhoneLine line);
        IPhoneCall CreateCallObject(IPhoneLine line, string number);
        void Close();
    }

    public static class SoftPhoneFactory {
        /// <summary>The address the softphone uses by default: loopback, where the telephone server is.</summary>
        public static IPAddress GetLocalIP() { return IPAddress.Loopback; }

        /// <summary>This machine's IPv4 addresses, loopback first.</summary>
        public static List<IPAddress> GetAddressList() {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses.Select(a => a.Address))
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork)
                .OrderBy(a => IPAddress.IsLoopback(a) ? 0 : 1)
                .ToList();
        }

        /// <summary>A softphone on the given local address, on the first free UDP port of the range.</summary>
        public static ISoftPhone CreateSoftPhone(IPAddress localAddress, int minPort, int maxPort) {
            return new SoftPhone(localAddress, minPort, maxPort);
        }
    }

    /// <summary>Would take the microphone's audio to the call; there is no audio, so it does nothing.</summary>
    public class PhoneCallAudioSender {
        public void AttachToCall(IPhoneCall phoneCall) { }
        public void Detach() { }
    }

    /// <summary>Would take the call's audio to the speaker; there is no audio, so it does nothing.</summary>
    public class PhoneCallAudioReceiver {
        public void AttachToCall(IPhoneCall phoneCall) { }
        public void Detach() { }
    }
}
