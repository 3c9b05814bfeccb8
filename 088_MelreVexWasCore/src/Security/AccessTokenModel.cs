/*
 * A plain property bag for a token response with ID, access and refresh tokens, the token type and
 * an integer lifetime.
 */
namespace MelreVex.Was.Core.Security
{
    public class AccessTokenModel
    {
        public string Id_token { get; set; }
        public string Access_token { get; set; }
        public int Expires_in { get; set; }
        public string Token_type { get; set; }
        public string Refresh_token { get; set; }
    }
}
