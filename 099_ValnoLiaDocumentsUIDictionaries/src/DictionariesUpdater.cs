/*
 * Reloads cached dictionaries by name and raises a static work-center update event.
 * UpdateDictionary routes by name: "ReconciliationTypes", "AdjustmentCodes" and "GradeCodes"
 * reload work centers and then that dictionary, "Bins" reloads only work centers, and any other
 * name reloads just the named dictionary. UpdateWorkCenter notifies subscribers and passes any
 * exception to WorkspaceCore.HandleException.
 */
using System;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Dictionaries {
	/// <summary>
	/// Класс-обработчик обновления справочника
	/// </summary>
	public class DictionariesUpdater {
		#region private

		private static DictionariesUpdater instance;

		#endregion

		#region Constructors

		private DictionariesUpdater( ) { }

		private static DictionariesUpdater Instance {
			get {
				// Locking on the type makes concurrent first reads create a single instance.
				lock( typeof( DictionariesUpdater ) ) {
					if( instance == null ) {
						instance = new DictionariesUpdater( );
					}
					return instance;
				}
			}
		}

		#endregion

		/// <summary>
		/// Обновить справочник
		/// </summary>
		/// <param name="DictionaryName">Имя свойства с справочником в DictionarySource</param>
		public static void UpdateDictionary( string DictionaryName ) {
			switch( DictionaryName ) {
				case "ReconciliationTypes":
				case "AdjustmentCodes":
				case "GradeCodes": {
						DictionarySource.WorkCenters.ReloadWorkCenters( );
						DictionarySource.GetInstance( ).ReloadDictionary( DictionaryName );
						return;
					}
				case "Bins": {
						DictionarySource.WorkCenters.ReloadWorkCenters( );
						return;
					}
				default: {
						DictionarySource.GetInstance( ).ReloadDictionary( DictionaryName );
						return;
					}
			}
		}

		/// <summary>
		/// Вызвать событие обновление рабочего центра
		/// </summary>
		public static void UpdateWorkCenter( ) {
			try {
				// With no subscribers nothing is invoked; if one handler throws, the handlers
				// after it do not run.
				UpdateWorkCenterEvent?.Invoke( typeof( DictionariesUpdater ), new EventArgs( ) );
			} catch( Exception exception ) {
				WorkspaceCore.HandleException( exception );
			}
		}

		/// <summary>
		/// Событие UpdateWorkCenter
		/// </summary>
		public static event EventHandler UpdateWorkCenterEvent;
	}
}
