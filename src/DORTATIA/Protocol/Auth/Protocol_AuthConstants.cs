/*
 * Request paths for authentication, all under authenticate/: whoami, auth, linking per platform,
 * unlinking and listing linked accounts.
 */
namespace DORTATIA.Protocol.Auth {
    public static class Protocol_AuthConstants {
        public const string WhoAmiUrl = "authenticate/whoami";
        public const string AuthUrl = "authenticate/auth";
        public const string GameCenterLinkUrl = "authenticate/link/gamecenter";
        public const string GooglePlayLinkUrl = "authenticate/link/googleplay";
        public const string GoogleSignInLinkUrl = "authenticate/link/googlesignin";
        public const string UnlinkUrl = "authenticate/unlink";
        public const string LinkedAccountsUrl = "authenticate/linkedaccounts";
    }
}
