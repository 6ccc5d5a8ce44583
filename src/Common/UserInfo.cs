namespace Common
{
    /// <summary>A signed-in user, as the server's login answers give it.</summary>
    public class UserInfo
    {
        public uint UID { get; set; }
        public string Username { get; set; }
        public string Nickname { get; set; }
        public string Token { get; set; }
        public string AvatarURL { get; set; }
        public uint ReserveID { get; set; }
        public uint RemainSeconds { get; set; }
        /// <summary>Unix seconds at which the user's time runs out; 0 for no limit.</summary>
        public long FinishTimestamp { get; set; }
    }
}
