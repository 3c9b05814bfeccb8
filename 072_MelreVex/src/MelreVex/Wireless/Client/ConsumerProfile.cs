namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// The client profile of the signed-in company; the logon fills ClientIdentity from the
    /// server's ClientProfile table and Reset clears it before each logon.
    /// </summary>
    public class ConsumerProfile
    {
        public string ClientIdentity { get; set; }

        public void Reset()
        {
            ClientIdentity = null;
        }
    }
}
