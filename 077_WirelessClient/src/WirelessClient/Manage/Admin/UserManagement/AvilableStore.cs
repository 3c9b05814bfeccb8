namespace WirelessClient.Manage.Admin.UserManagement
{
    /// <summary>
    /// A store in the employee's list of allowed locations; the list shows its nick.
    /// </summary>
    public class AvilableStore
    {
        public AvilableStore(int id, string nick)
        {
            Id = id;
            Nick = nick;
        }

        public int Id { get; private set; }

        public string Nick { get; private set; }

        public override string ToString()
        {
            return Nick;
        }
    }
}
