namespace Common
{
    /// <summary>
    /// How users sign in on this device. App.config and the server's setting choose Account,
    /// QRCode, Offline or OfflineNologin; the Unity program receives the value in its boot
    /// arguments.
    /// </summary>
    public enum LoginType
    {
        Account,
        QRCode,
        Offline,
        OfflineNologin,
        Financial,
        Verification,
        Guest,
        ForVisitors,
        Free,
    }
}
