// Starts each part's example in turn, doing the host's (the Unity editor's) part.
public static class Program
{
    public static void Main()
    {
        MeshTool.Run();
        ClanWidget.Run();
        PlayerViews.Run();
        ModelPool.Run();
        VoiceChat.Run();
        ShopRound.Run();
        CaptureTheFlag.Run();
    }
}
