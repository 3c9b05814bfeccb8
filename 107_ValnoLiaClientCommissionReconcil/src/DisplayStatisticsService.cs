/*
 * Shows the reconciliation's statistics report, an HTML string, inside the editor's web browser
 * control. Invoke fills the %backcolor% placeholder, sends the browser to about:blank and pumps
 * messages until it is ready. It then asks the loaded document for IPersistMoniker and calls Load
 * with a LoadHTMLMoniker. That moniker carries the report text in a stream over global memory and
 * gives it out from BindToStorage, while GetDisplayName returns the browser's current URL. Of the
 * moniker's members only InitLoader, BindToStorage and GetDisplayName do work; the rest throw.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Drawing;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    /// <summary>
    /// Runs as one of the reconciliation editor's services; all of its work happens in Invoke,
    /// reading Editor.Reconciliation and writing into Editor.webBrowser.
    /// </summary>
    class DisplayStatisticsService : ReconciliationEditorServiceBase
    {
        /// <summary>
        /// Passed as the grfMode argument of IPersistMoniker.Load, asking for read access.
        /// </summary>
        public const uint STGM_READ = 0x00000000;

        /// <summary>
        /// Managed view of the COM IPersistMoniker interface; because it is imported as an
        /// IUnknown-based interface, its methods must stay in the native vtable order, so none may
        /// be reordered or inserted.
        /// </summary>
        [ComImport, Guid("79eac9c9-baf9-11ce-8c82-00aa004ba90b"),
        ComVisible(true),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IPersistMoniker
        {
            void GetClassID([In, Out] ref Guid pClassID);
            /// <summary>
            /// PreserveSig makes IsDirty hand back the raw HRESULT as an int instead of turning
            /// failures into exceptions.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int IsDirty();
            void Load([In] int fFullyAvailable, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmk, [In, MarshalAs(UnmanagedType.Interface)] object pbc, [In, MarshalAs(UnmanagedType.U4)] uint grfMode);
            void Save([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmk, [In, MarshalAs(UnmanagedType.Interface)] object pbc, [In, MarshalAs(UnmanagedType.Bool)] bool fRemember);
            void SaveCompleted([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmk, [In, MarshalAs(UnmanagedType.Interface)]  object pbc);
            [return: MarshalAs(UnmanagedType.Interface)] IMoniker GetCurMoniker();
        }

        /// <summary>
        /// Holds the interface ID that BindToStorage compares the requested riid against.
        /// </summary>
        public sealed class Iid_Clsids
        {
            public static Guid IID_IStream = new Guid("0000000c-0000-0000-C000-000000000046");
        }

        public sealed class Hresults
        {
            public const int S_OK = 0;
            public const int NOERROR = 0;
            public Hresults() { }
        }


        /// <summary>
        /// Minimal IMoniker passed to the document's Load; InitLoader has to run first, or
        /// BindToStorage hands out a null stream and GetDisplayName an empty name.
        /// </summary>
        private class LoadHTMLMoniker : IMoniker
        {
            /// <summary>
            /// Created by InitLoader and handed out unchanged by BindToStorage.
            /// </summary>
            private IStream m_stream;
            private string m_sBaseName = "";

            /// <summary>
            /// StringToHGlobalAuto copies sContent into unmanaged memory as a null-terminated
            /// string, and CreateStreamOnHGlobal wraps that block; passing true lets the stream
            /// free the block when the stream is released.
            /// </summary>
            public void InitLoader(String sContent, String sBaseUrl)
            {
                m_sBaseName = sBaseUrl;
                CreateStreamOnHGlobal(Marshal.StringToHGlobalAuto(sContent), true, out m_stream);
            }

            public void BindToObject(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riidResult, out object ppvResult)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            /// <summary>
            /// Supplies the report stream only when riid equals IID_IStream; for any other
            /// interface the out value stays null.
            /// </summary>
            public void BindToStorage(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riid, out object ppvObj)
            {
                ppvObj = null;

                if (riid.Equals(Iid_Clsids.IID_IStream))
                {
                    ppvObj = m_stream;
                }
            }

            public void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void ComposeWith(IMoniker pmkRight, bool fOnlyIfNotGeneric, out IMoniker ppmkComposite)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void Enum(bool fForward, out IEnumMoniker ppenumMoniker)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void GetClassID(out Guid pClassID)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            /// <summary>
            /// Returns the base URL given to InitLoader, ignoring the bind context and any moniker
            /// to the left.
            /// </summary>
            public void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, out string ppszDisplayName)
            {
                ppszDisplayName = m_sBaseName;
            }

            public void GetSizeMax(out long pcbSize)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, out System.Runtime.InteropServices.ComTypes.FILETIME pFileTime)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void Hash(out int pdwHash)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void Inverse(out IMoniker ppmk)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public int IsDirty()
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public int IsEqual(IMoniker pmkOtherMoniker)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public int IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public int IsSystemMoniker(out int pdwMksys)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void Load(IStream pStm)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, string pszDisplayName, out int pchEaten, out IMoniker ppmkOut)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void Reduce(IBindCtx pbc, int dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public void Save(IStream pStm, bool fClearDirty)
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Creates the bind context passed to IPersistMoniker.Load; dwReserved must be zero.
        /// </summary>
        [DllImport("ole32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern int CreateBindCtx([MarshalAs(UnmanagedType.U4)] uint dwReserved, out IBindCtx ppbc);

        /// <summary>
        /// Builds an IStream over an HGLOBAL; a non-zero return is a failure HRESULT.
        /// </summary>
        [DllImport("ole32.dll", CharSet = CharSet.Auto)]
        public static extern int CreateStreamOnHGlobal(IntPtr hGlobal, bool fDeleteOnRelease, [MarshalAs(UnmanagedType.Interface)] out System.Runtime.InteropServices.ComTypes.IStream ppstm);
        
        /// <summary>
        /// The steps must run in this order: the placeholder is filled before the text is copied,
        /// and the browser document has to exist before it can be cast and loaded.
        /// </summary>
        public override void Invoke()
        {
        	try
        	{
				var reconciliation = Editor.Reconciliation;
                // Writes the system control colour into the report as six lowercase hex digits;
                // for example R=240, G=240, B=240 gives "f0f0f0". The result is stored back into
                // StatisticsReport, so a later call finds no placeholder left to replace.
                reconciliation.StatisticsReport = reconciliation.StatisticsReport.Replace("%backcolor%", String.Format("{0:x2}{1:x2}{2:x2}", SystemColors.Control.R, SystemColors.Control.G, SystemColors.Control.B));
                IStream stream = null;
                // Exits quietly when the stream call returns a failure HRESULT or yields no
                // stream.
                if( CreateStreamOnHGlobal( Marshal.StringToHGlobalAuto(reconciliation.StatisticsReport), true, out stream) != 0 )
                    return;
                if( stream == null )
                    return;
            
                // Loading about:blank gives the browser a Document and DomDocument to receive the
                // report; DoEvents keeps the message loop running so the navigation can reach
                // Complete.
                Editor.webBrowser.Navigate( "about:blank" );
                while( Editor.webBrowser.ReadyState != WebBrowserReadyState.Complete )
                    Application.DoEvents();
                // The as-cast on a COM object queries for IPersistMoniker and yields null when the
                // document does not support it, in which case nothing is shown.
                IPersistMoniker persist = Editor.webBrowser.Document.DomDocument as IPersistMoniker;
                if( persist == null )
                    return;
                IBindCtx context = null;
                // Success is judged by whether a context comes back, not by the returned HRESULT.
                CreateBindCtx(0, out context);
                if( context == null )
                    return;
                LoadHTMLMoniker moniker = new LoadHTMLMoniker();
                
            
                // The base name is the browser's current URL, which after the navigation above is
                // about:blank.
                moniker.InitLoader( reconciliation.StatisticsReport, Editor.webBrowser.Url.ToString() );
                // Passing 1 as fFullyAvailable tells the document that all of the data is already
                // available.
                persist.Load( 1, moniker, context, STGM_READ );

                stream = null;
            }
            catch( Exception ex )
            {
                // Any exception, including COM failures from Load, goes to
                // WorkspaceCore.HandleException instead of leaving Invoke.
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
