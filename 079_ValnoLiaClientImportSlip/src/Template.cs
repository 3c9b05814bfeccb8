/*
 * Base for format-specific parsers. Parse runs the subclass's doParse, which is expected to fill
 * _products and set _error or _message. ParserEngine reads Error and Message right after Parse; a
 * non-empty Error stops the import.
 */
using System.Collections.Generic;

namespace ValnoLia.Client.ImportSlip
{
    abstract class Template
    {
        #region fields

        protected string _error = string.Empty;
        protected string _message = string.Empty;

        protected List<Product> _products = new List<Product>();

        #endregion

        protected abstract void doParse();

        public void Parse()
        {
            doParse();
        }

        public IEnumerable<Product> GetProducts()
        {
            return _products;
        }

        #region properties

        public string Error { get { return _error; } }

        public string Message { get { return _message; } }

        #endregion
    }
}
