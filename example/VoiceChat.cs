/*
 * Runs the voice-chat example as one client: it builds my view with a USpeakerUdp recorder and a
 * proxy view owned by player 2, sends both the StartUspeak message and prints the settings Bob's
 * speaker ends up with. Then it has the recorder hand on one three-byte packet, takes the last
 * call sent away from this client, and runs that call's delivery action on Bob's view to show what
 * his SpeakerVoice queued.
 */
using System;
using System.Linq;
using UnityEngine;
using USpeak;

/// <summary>002_cspServer's voice chat: one packet recorded on my view is carried to another player's proxy.</summary>
public static class VoiceChat
{
    public static void Run()
    {
        Console.WriteLine("== 002_cspServer: voice chat ==");
        UnityEngine.SceneManagement.SceneManager.LoadScene("VoiceChat");
        Network.sentCalls.Clear();
        var me = View("Me", PhotonNetwork.player);
        var recorder = me.gameObject.AddComponent<USpeakerUdp>();
        me.SendMessage("USpeakInitializeSettings", (short)0);
        var bob = View("Bob", new PhotonPlayer(2));
        foreach (var view in new[] { me, bob }) view.SendMessage("StartUspeak", (short)0);
        Console.WriteLine("speaker on Me: " + (me.GetComponent<SpeakerVoice>() != null) + "; on Bob: sharpness " + bob.speaker.voiceSharpness
            + ", high pass " + bob.speaker.highPass + ", buffer " + bob.speaker.bufferMillisec + " ms, flush " + bob.speaker.flushDelayMillisec + " ms, ping " + bob.speaker.ping);

        recorder.stream = true;
        Time.Advance(0.5f);
        recorder.SerializeAudio(new byte[] { 10, 20, 30 });
        var call = Network.sentCalls.Last();
        Console.WriteLine("sent: " + call + " (" + call.args[1] + ")");
        // The network delivers the call on Bob's proxy.
        ((Action<PlayerView, SendMessageOptions>)call.args[0])(bob, SendMessageOptions.DontRequireReceiver);
        var voice = bob.GetComponent<SpeakerVoice>();
        Console.WriteLine("Bob queued: " + string.Join(" | ", voice.stream.id.packetQueue.packets.Select(p => string.Join(",", p)))
            + "; playing " + voice.voiceNet.enabled + ", new sample " + voice.newSample);
    }

    /// <summary>
    /// The PhotonView and its owner are added first, since AddComponent runs the new PlayerView's
    /// Awake and OnEnable at once.
    /// </summary>
    static PlayerView View(string name, PhotonPlayer owner)
    {
        var go = new GameObject(name);
        go.AddComponent<PhotonView>().owner = owner;
        return go.AddComponent<PlayerView>();
    }
}
