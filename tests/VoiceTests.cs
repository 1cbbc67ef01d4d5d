/*
 * Tests the voice path between a local player view and a remote proxy. Audio serialized by the
 * recorder on the local view is recorded as a call in Network.sentCalls. CarryLast then invokes
 * that call's delegate on the proxy, standing in for network delivery, and the proxy's
 * SpeakerVoice queues the packet. The constructor clears the sent calls and USpeaker.instance, so
 * counts and state start fresh for each test.
 */
using System;
using System.Linq;
using UnityEngine;
using USpeak;
using Xunit;

public class VoiceTests
{
    readonly PlayerView mine, proxy;
    readonly USpeakerUdp recorder;

    public VoiceTests()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("test");
        Network.sentCalls.Clear();
        USpeaker.instance = null;
        mine = View("me", PhotonNetwork.player);
        recorder = mine.gameObject.AddComponent<USpeakerUdp>();
        mine.SendMessage("USpeakInitializeSettings", (short)0);
        // Owner 2 differs from PhotonNetwork.player, so this view acts as remote; StartUspeak
        // gives it a SpeakerVoice, which the last test shows the local view never gets.
        proxy = View("other", new PhotonPlayer(2));
        proxy.SendMessage("StartUspeak", (short)0);
    }

    static PlayerView View(string name, PhotonPlayer owner)
    {
        var go = new GameObject(name);
        go.AddComponent<PhotonView>().owner = owner;
        return go.AddComponent<PlayerView>();
    }

    // Carries the last sent call to the view, as the network would.
    static SentCall CarryLast(PlayerView to)
    {
        // args[0] holds a delegate taking the receiving view; DontRequireReceiver lets delivery
        // reach views without a handler.
        var call = Network.sentCalls.Last();
        ((Action<PlayerView, SendMessageOptions>)call.args[0])(to, SendMessageOptions.DontRequireReceiver);
        return call;
    }

    /// <summary>
    /// Returns null when the view has no SpeakerVoice.
    /// </summary>
    static SpeakerVoice Voice(PlayerView view) { return view.GetComponent<SpeakerVoice>(); }

    [Fact]
    public void PacketRecordedOnMyViewIsQueuedOnTheProxy()
    {
        var data = new byte[] { 1, 2, 3 };
        recorder.SerializeAudio(data);
        CarryLast(proxy);

        var speakerVoice = Voice(proxy);
        Assert.Equal(USpeaker.SendType.ByteArray, recorder.sendType);
        // Assert.Same requires that the very array passed to SerializeAudio is queued, not a copy.
        Assert.Same(data, speakerVoice.stream.id.packetQueue.packets.Single());
        Assert.True(speakerVoice.voiceNet.enabled);
        Assert.True(speakerVoice.newSample);
        var speaker = proxy.speaker;
        Assert.Equal(new[] { 15, 30, 150, 100, 200 }, new[] { speaker.voiceSharpness, speaker.highPass, speaker.bufferMillisec, speaker.flushDelayMillisec, speaker.ping });
    }

    [Fact]
    public void PacketGoesAfterDelayOnlyAfterAPauseWhileStreamingAndIsNeverBuffered()
    {
        var queue = Voice(proxy).stream.id.packetQueue.packets;
        // Sends a one-byte packet, delivers it, then checks the target, the receive mode stored in
        // args[1], and that the packet is last in the queue.
        void Sends(byte packet, PhotonTargets target, DataReceivedMode mode)
        {
            recorder.SerializeAudio(new[] { packet });
            var call = CarryLast(proxy);
            Assert.Equal(target, call.target);
            Assert.Equal(mode, call.args[1]);
            Assert.Equal(packet, queue.Last()[0]);
        }
        // Trace: at 0.2 s without streaming, the mode is Any; the first packet while streaming is
        // AfterDelay; a 0.05 s gap gives Any; a 0.1 s gap gives AfterDelay again.
        Time.Advance(0.2f);
        Sends(1, PhotonTargets.Others, DataReceivedMode.Any);
        USpeaker.instance.stream = true;
        Sends(2, PhotonTargets.Others, DataReceivedMode.AfterDelay);
        Assert.Equal(0.2f, mine.lastTimeVoiceReceved);
        Time.Advance(0.05f);
        Sends(3, PhotonTargets.Others, DataReceivedMode.Any);
        Time.Advance(0.1f);
        Sends(4, PhotonTargets.Others, DataReceivedMode.AfterDelay);
        // Four packets produced four calls, so each packet went out immediately and none was held
        // back.
        Assert.Equal(4, Network.sentCalls.Count);
    }

    [Fact]
    public void PacketIsIgnoredWithoutSpeakerVoiceOrFullStream()
    {
        var data = new byte[] { 9 };
        // The local view has no SpeakerVoice, so this packet must be dropped.
        mine.SendMessage("voice", data);

        var speakerVoice = Voice(proxy);
        var queue = speakerVoice.stream.id.packetQueue;
        // With no timer, the proxy drops the packet.
        speakerVoice.stream.timer = null;
        proxy.SendMessage("voice", data);
        Assert.Empty(queue.packets);

        speakerVoice.stream.timer = speakerVoice.voiceNet;
        // The queue reference is kept from before nulling, so the emptiness checks below inspect
        // the original queue.
        speakerVoice.stream.id.packetQueue = null;
        proxy.SendMessage("voice", data);
        Assert.Empty(queue.packets);
        Assert.False(speakerVoice.newSample);
    }

    [Fact]
    public void StartUspeakOnMyOwnViewAddsNoSpeaker()
    {
        mine.SendMessage("StartUspeak", (short)0);
        Assert.Null(Voice(mine));
    }
}
