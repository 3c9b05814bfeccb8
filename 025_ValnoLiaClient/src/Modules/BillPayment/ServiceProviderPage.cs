/*
 * Holds one page's settings taken from service configuration: a URL, a regex mask for matching
 * URLs, optional post data, script and style, a blocked flag and a size. SetProperty is the single
 * entry point that maps a property name to a field. The Has properties report which optional parts
 * are set.
 */
using System;
using System.Drawing;

namespace ValnoLia.Client.Modules.BillPayment
{
    public class ServiceProviderPage
    {
        public string Name = string.Empty;
        public string Url = string.Empty;
        public string Mask = string.Empty;
        public string PostData = string.Empty;
        public string JavaScript = string.Empty;
        public string CSS = string.Empty;
        public bool Blocked = false;
        public Size Size = new Size( 0, 0 );

        public const string UrlExt = "url";
        public const string MaskExt = "mask";
        public const string PostDataExt = "postdata";
        public const string JavaScriptExt = "javascript";
        public const string CSSExt = "css";
        public const string BlockedExt = "blocked";
        public const string SizeExt = "size";

        public bool HasJavaScript
        {
            get
            {
                return JavaScript.Length > 0;
            }
        }

        public bool HasPostData
        {
            get
            {
                return PostData.Length > 0;
            }
        }

        public bool HasCSS
        {
            get
            {
                return CSS.Length > 0;
            }
        }

        /// <summary>
        /// Checks only Height, so a size of "300,0" counts as unset.
        /// </summary>
        public bool HasSize
        {
            get
            {
                return Size.Height != 0;
            }
        }

        /// <summary>
        /// Names match ignoring case because they are lowered first, and any name outside the
        /// listed constants throws.
        /// </summary>
        public void SetProperty( string name, string value )
        {
            name = name.ToLower();
            switch ( name )
            {
                case UrlExt:
                    Url = value;
                    break;
                case MaskExt:
                    Mask = value;
                    break;
                case PostDataExt:
                    PostData = value;
                    break;
                case JavaScriptExt:
                    JavaScript = value;
                    break;
                case CSSExt:
                    CSS = value;
                    break;
                // The value is ignored, so any blocked entry sets Blocked to true.
                case BlockedExt:
                    Blocked = true;
                    break;
                case SizeExt:
                    SetSize( value );
                    break;
                default:
                    throw new Exception( "Invalid service configuration. Unknown property name:" + name );
            }
        }

        /// <summary>
        /// Expects "width,height", so "800,600" gives Width 800 and Height 600. Any other number of
        /// commas throws, and a part that is not an integer makes int.Parse throw FormatException.
        /// </summary>
        private void SetSize( string s )
        {
            string[] parts = s.Split( ',' );

            if ( parts.Length != 2 )
                throw new Exception( "Invalid service configuration. Page size is in incorrect format." );

            Size = new Size { Width = int.Parse( parts[ 0 ] ), Height = int.Parse( parts[ 1 ] ) };
        }
    }
}
