using System.Collections.Generic;
using UnityEngine;
using BitStream = ExitGames.Client.Photon.BitStream;

/// <summary>
/// Plays the voice of another player: packets arrive in the stream's queue and the audio source
/// plays them.
/// </summary>
public class SpeakerVoice : MonoBehaviour
{
    public bool talk;
    public Speaker speaker = new Speaker();
    public AudioSource voiceNet;
    public VoiceStream stream;
    public bool newSample;

    void Awake()
    {
        voiceNet = gameObject.AddComponent<AudioSource>();
        voiceNet.enabled = false;
        stream = new VoiceStream() { timer = voiceNet, id = new VoiceId() { packetQueue = new PacketQueue() } };
        speaker.pl = GetComponent<Shared>();
    }

    /// <summary>
    /// Whether the voice source plays at once.
    /// </summary>
    public void AddSource(bool b)
    {
        voiceNet.enabled = b;
    }
}

public class Speaker
{
    public Shared pl;
    public int voiceSharpness;
    public int highPass;
    public int bufferMillisec;
    public int flushDelayMillisec;
    public int ping;
}

public class VoiceStream
{
    public Behaviour timer;
    public VoiceId id;
}

public class VoiceId
{
    public PacketQueue packetQueue;
}

public class PacketQueue
{
    public readonly Queue<byte[]> packets = new Queue<byte[]>();

    public void Serialize(BitStream s)
    {
        packets.Enqueue(s.ToBytes());
    }
}
