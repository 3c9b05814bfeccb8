/*
 * Error tied to one grid cell. ListObject is the row's bound object, which ErrorHighlighter
 * matches by reference, and CellIndex is the cell key, empty by default.
 */
namespace ValnoLia.Client.POSClosing
{
    internal class TableErrorInfo : ErrorInfo
    {
        #region Properties

        object _listobject;

        public object ListObject
        {
            get { return _listobject; }
            set { _listobject = value; }
        }
        string _cellindex = string.Empty;

        public string CellIndex
        {
            get { return _cellindex; }
            set { _cellindex = value; }
        }

        #endregion

        public TableErrorInfo()
        {

        }
    }
}
