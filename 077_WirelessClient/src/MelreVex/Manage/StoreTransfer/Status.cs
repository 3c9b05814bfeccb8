namespace MelreVex.Manage.StoreTransfer
{
    /// <summary>
    /// A transfer status as the search's status box lists it (ValueMember "ID", DisplayMember
    /// "Name").
    /// </summary>
    public class Status
    {
        private readonly int _id;
        private readonly string _name;

        public Status(int id, string name)
        {
            _id = id;
            _name = name;
        }

        public int ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
