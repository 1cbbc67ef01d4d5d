// Stand-in for USpeak (the Unity voice-chat plug-in, which can't be had here): the speaker that
// records the microphone and hands each audio packet on.
using System;

namespace USpeak
{
    public class USpeaker : UnityEngine.MonoBehaviour
    {
        public enum SendType { Internal, ByteArray }

        public static USpeaker instance;
        /// <summary>Whether it is streaming the microphone: a setting.</summary>
        public bool stream;
        public SendType sendType;
        public event Action<byte[]> onSerializeAudio;

        void Awake() { instance = this; }

        /// <summary>Hands on one recorded audio packet, as the recorder does; a host can drive it.</summary>
        public void SerializeAudio(byte[] data)
        {
            if (onSerializeAudio != null) onSerializeAudio(data);
        }
    }

    public class USpeakerUdp : USpeaker { }
}
