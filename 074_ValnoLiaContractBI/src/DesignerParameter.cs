/*
 * Serializable pair of a URI and a parameter string, fixed at construction because both setters
 * are private.
 */
using System;
namespace ValnoLia.Contract.BI
{
    [Serializable]
    public class DesignerParameter
    {
        public DesignerParameter(string uri, string parameter)
        {
            // The Uri constructor throws on a null or malformed string.
            _uri = new Uri(uri);
            _parameter = parameter;
        }

        private Uri _uri;
        public Uri Uri {
            get { return _uri; }
            private set { _uri = value; }
        }
        private string _parameter = string.Empty;
        public string Parameter {
            get { return _parameter; }
            private set { _parameter = value; }
        }
    }
}
