/*
 * Downloads catalog items page by page on a background thread and raises ProductPageLoad for each
 * page received. Start runs WorkThread, which keeps calling the downloader's GetNext until the
 * loaded count reaches TotalQuantity, a null or empty page arrives, or Stop sets the shared
 * ManualResetEvent. The same event is set whenever the loop ends, so WaitOne blocks until the
 * download finishes or is stopped. Handlers run on the worker thread.
 */
using System;
using System.Threading;
using System.Runtime.Remoting.Messaging;
using WirelessClient;
using MelreVex.Wireless.Contract.Security.Messaging;
using ValnoLia.ProductCatalogService.Contract;

namespace ValnoLia.Client.ProductCatalog.Vendor_Product_Catalog
{
	public class DownloadProductControler
	{
		private Thread _workThread;
		private readonly VendorCatalogResponce _searchProductResponse;
		private readonly ManualResetEvent _finished;

		internal DownloadProductControler(VendorCatalogResponce spr)
		{			
			_searchProductResponse = spr;
			_finished = new ManualResetEvent(false);
		}	

		/// <summary>
		/// Creates the thread object once under a lock; Start may only be called once, since
		/// Thread.Start throws ThreadStateException on a thread already started.
		/// </summary>
		private Thread GetWorkThread()
		{
			if( _workThread == null )
			{
				lock( this )
				{
					if( _workThread == null )
					{
						_workThread = new Thread( WorkThread );
						_workThread.IsBackground = true;
					}
				}
			}
			return _workThread;
		}

		public void Start()
		{
			lock( this )
			{
				GetWorkThread().Start();				
			}
		}

		public void Stop()
		{
			if( _finished != null )
			{
				_finished.Set();
				// Removes every subscriber; a page already copied into a handler in OnPageLoad may
				// still be delivered.
				ProductPageLoad = null;
			}
		}
		public int TotalCount
		{
			get{ return _searchProductResponse.TotalQuantity; }
		}

		private void WorkThread()
		{
			try
			{
				IProductItemDownloader itemDownloader = _searchProductResponse.ProductDownloader;
				
				int loadedCount = 0;
				while( loadedCount < _searchProductResponse.TotalQuantity )
				{
					// Checks for Stop with a 1 ms timeout before each request, so stopping takes
					// effect between pages, not during GetNext.
					if( _finished.WaitOne( 1, true ) )
					{
						return;
					}

					// Set again before every GetNext so each request carries the current session
					// ID.
					RequestCallContextData callContextData = new RequestCallContextData( MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.SessionID );
					CallContext.SetData( "RequestCallContextData", callContextData );
					ProductCatalogItem[] productPage = itemDownloader.GetNext();

					if( productPage == null )
						break;

					if( productPage.Length == 0 )
						return;
					
					// With TotalQuantity 25 and pages of 10, 10 and 5, loadedCount goes 10, 20, 25
					// and the loop ends.
					loadedCount += productPage.Length;
					OnPageLoad( productPage );
				}
			}
			finally
			{				
				// Set in finally so WaitOne callers are released even when GetNext throws.
				if( _finished != null )
				{
					_finished.Set();
				}
			}
		}		
		
		public void WaitOne()
		{
			_finished.WaitOne();
		}
		
		private void OnPageLoad( ProductCatalogItem[] productItems )
		{
			// Local copy keeps Stop from nulling the event between the check and the call.
			ProductPageLoadHandler handler = ProductPageLoad;
			if( handler != null )
			{
				handler( this, new ProductPageLoadEventArgs( productItems ) );
			}
		}

		public delegate void ProductPageLoadHandler( object sender, ProductPageLoadEventArgs pageLoadEventArgs );
		
		public event ProductPageLoadHandler ProductPageLoad;

		public class ProductPageLoadEventArgs: EventArgs
		{
			private readonly ProductCatalogItem[] _loadedProductItems;

			internal ProductPageLoadEventArgs( ProductCatalogItem[] loadedProductItems )
			{
				_loadedProductItems = loadedProductItems;
			}

			public ProductCatalogItem[] ProductItems
			{
				get{return _loadedProductItems;}
			}

		}
	}
}
