// Stand-in for EveryPlay (the gameplay-recording service, which can't be had here): it keeps the
// client id and secret it is given.
public static class EveryPlay
{
    public static string clientId { get; private set; }
    public static string clientSecret { get; private set; }

    public static void setClientId(string id) { clientId = id; }
    public static void setClientSecret(string secret) { clientSecret = secret; }
}
