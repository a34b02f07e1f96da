// Stand-in for the Ozeki SDK's Ozeki.Media namespace: a microphone, a speaker and a media connector
// that play and record nothing, and the event arguments that carry one item.
using System;
using Ozeki.VoIP;

namespace Ozeki.Media {
    public class VoIPEventArgs<T> : EventArgs {
        internal VoIPEventArgs(T item) { Item = item; }
        public T Item { get; }
    }

    /// <summary>A sound device that plays nothing; there is always a default one.</summary>
    public class Microphone {
        public static Microphone GetDefaultDevice() { return new Microphone(); }
        public void Start() { }
        public void Stop() { }
    }

    public class Speaker {
        public static Speaker GetDefaultDevice() { return new Speaker(); }
        public void Start() { }
        public void Stop() { }
    }

    /// <summary>Links devices to a call's audio; no audio flows, so the links are not kept.</summary>
    public class MediaConnector {
        public void Connect(Microphone source, PhoneCallAudioSender destination) { }
        public void Connect(PhoneCallAudioReceiver source, Speaker destination) { }
        public void Disconnect(Microphone source, PhoneCallAudioSender destination) { }
        public void Disconnect(PhoneCallAudioReceiver source, Speaker destination) { }
    }
}
