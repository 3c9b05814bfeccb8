using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Xml;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.Client.Management;
using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

namespace ValnoLia.Documents.UI.Components.WorkCenter {
	using WorkCenter = ValnoLia.Documents.Client.Management.WorkCenter;

	/// <summary>
	/// Инструментарий для работы со справочником рабочих центров
	/// </summary>
	public class WorkCenterDictionary :
		IDisposable {
		#region private member

		private WorkCenterManager manager;
		/// <summary>
		/// Кастомный атрибут для обработки DocumentType
		/// </summary>
		public class DocumentTypeAttribute {
			/// <summary>
			/// Идентификатор действия
			/// </summary>
			public int ID;

			/// <summary>
			/// Идентификатор процесса
			/// </summary>
			public int ProcessID;

			/// <summary>
			/// Имя действия
			/// </summary>
			public string Name = string.Empty;

			/// <summary>
			/// Есть стрелка над действием
			/// </summary>
			public bool HasArrow = false;

			/// <summary>
			/// Описание действия
			/// </summary>
			public string Tooltip = string.Empty;

			/// <summary>
			/// Путь до иконки
			/// </summary>
			public string Image = string.Empty;

			/// <summary>
			/// Позиция действия на диаграмме
			/// </summary>
			public string Position = string.Empty;

			/// <summary>
			/// ID предыдущего действия (отсутствует, если равно -1)
			/// </summary>
			public int PrevDocID = -1;

			/// <summary>
			/// Отправитель
			/// </summary>
			public string SenderCaption = string.Empty;

			/// <summary>
			/// Ширина блока
			/// </summary>
			public int Width = 0;

			/// <summary>
			/// Высота блока
			/// </summary>
			public int Height = 0;
		}

		/// <summary>
		/// Кастомный атрибут для работы с графикой
		/// </summary>
		public class GraphicsPrimitive {
			/// <summary>
			/// Тип примитива
			/// </summary>
			public PrimitiveType Primitive;

			private Point startLocation;

			private Point endLocation;

			/// <summary>
			/// Наименование графического объекта
			/// </summary>
			public string Custom = string.Empty;

			/// <summary>
			/// Задать начальную точку для объекта на диаграмме (в формате "x:y")
			/// </summary>
			public string Start {
				set {
					// Parses "x:y" as grid units and maps them to pixels: "3:4" gives (3*7+50,
					// 4*5+70) = (71, 90). A value without a colon or with a non-integer part
					// throws here, and a null value throws too.
					startLocation = new Point( Int32.Parse( value.Split( ':' )[0] ) * WorkCenterDictionary.GraphicsPrimitive.CoordinateScaleX + WorkCenterDictionary.GraphicsPrimitive.LeftShift,
						Int32.Parse( value.Split( ':' )[1] ) * WorkCenterDictionary.GraphicsPrimitive.CoordinateScaleY + WorkCenterDictionary.GraphicsPrimitive.TopShift );
				}
			}

			/// <summary>
			/// Задать координату конечной точки для объекта на диаграмме (в формате "x:y")
			/// </summary>
			public string End {
				set {
					// Same mapping as Start, so a line from "0:0" to "10:0" runs from (50, 70) to
					// (120, 70) in pixels.
					endLocation = new Point( Int32.Parse( value.Split( ':' )[0] ) * WorkCenterDictionary.GraphicsPrimitive.CoordinateScaleX + WorkCenterDictionary.GraphicsPrimitive.LeftShift,
						Int32.Parse( value.Split( ':' )[1] ) * WorkCenterDictionary.GraphicsPrimitive.CoordinateScaleY + WorkCenterDictionary.GraphicsPrimitive.TopShift );
				}
			}

			/// <summary>
			/// Точка привязки для начала отрисовки объекта
			/// </summary>
			public Point StartLocation {
				get {
					return startLocation;
				}
			}

			/// <summary>
			/// Точка привязки для окончания отрисовки объекта
			/// </summary>
			public Point EndLocation {
				get {
					return endLocation;
				}
			}

			/// <summary>
			/// The order of these assignments does not matter, because each setter converts its own
			/// point straight away using the static scale and shift values.
			/// </summary>
			public GraphicsPrimitive( PrimitiveType Primitive, string Start, string End, string Custom ) {
				this.Primitive = Primitive;
				this.Start = Start;
				this.End = End;
				this.Custom = Custom;
			}

			/// <summary>
			/// These are static and shared by every primitive. They are read only when Start or End
			/// is set, so changing them later does not move primitives that already exist.
			/// </summary>
			public static int CoordinateScaleX = 7;
			public static int CoordinateScaleY = 5;

			public static int LeftShift = 50;
			public static int TopShift = 70;
		}

		/// <summary>
		/// Допустимые типы графических примитивов
		/// </summary>
		public enum PrimitiveType {
			Line,
			Caption
		}

		/// <summary>
		/// Кастомный атрибут для обработки Process
		/// </summary>
		public class ProcessAttribute {
			/// <summary>
			/// Идентификатор процесса
			/// </summary>
			public int ID;

			/// <summary>
			/// Название процесса
			/// </summary>
			public string Name = string.Empty;

			/// <summary>
			/// Подсказка к процессу
			/// </summary>
			public string Tooltip = string.Empty;

			/// <summary>
			/// Имя кастомной страницы для отображения
			/// </summary>
			public string CustomDiagramPage = string.Empty;

			/// <summary>
			/// Другие (кастомные) атрибуты
			/// </summary>
			public Dictionary<string, string> Attributes = new Dictionary<string, string>();

			/// <summary>
			/// Графические элементы (справочные)
			/// </summary>
			public List<GraphicsPrimitive> Graphics = new List<GraphicsPrimitive>();
		}

		/// <summary>
		/// Кастомный атрибут для обработки Report
		/// </summary>
		public class ReportAttribute {
			public int ProcessID;
			public string ID = string.Empty;
		}

		/// <summary>
		/// Описания действий, привязанные к типу документа
		/// </summary>
		public List<DocumentTypeAttribute> DocumentTypeAttributes = new List<DocumentTypeAttribute>();

		/// <summary>
		/// Описания действий, привязанные к процессам и группам процессов
		/// </summary>
		public List<ProcessAttribute> ProcessAttributes = new List<ProcessAttribute>( );

		/// <summary>
		/// Описания отчётов, привязанные к процессам
		/// </summary>
		public List<ReportAttribute> ReportAttributes = new List<ReportAttribute>( );
		#endregion

		#region Constructors
		/// <summary>
		/// Конструктор: считывает кастомные атрибуты и загружает рабочие центры
		/// </summary>
		public WorkCenterDictionary( ) {
			// The attributes are read before the work centers are loaded. Any exception goes to
			// the handler, so the object can still be built with partly filled lists or with a
			// null manager.
			try {
				ReadCustomAttributes( );
				ReloadWorkCenters( );
			} catch( Exception eInternal ) {
				WorkspaceCore.HandleException( eInternal );
			}
		}
		#endregion

		/// <summary>
		/// Пост-обработка считанного справочника рабочих центров
		/// </summary>
		public void PostProcessDictionary( ) {
			try {
				//Для локаций, не являющихся магазином, убираем действие MR Sell (id: 2)
				LocationItem store = DictionarySource.LookupDictionaryObject( "Locations", WorkspaceCore.GetCurrentLoginedStoreID( ), false ) as LocationItem;
				// Whatever fails in this loop, including a null store from the lookup or a null
				// Manager, goes to the handler instead of reaching the caller.
				foreach( WorkCenter workCenter in Manager.GetWorkCenters( ) ) {
					foreach( ProcessGroup processGroup in workCenter.Groups ) {
						foreach( Process process in processGroup.Processes ) {
							foreach( DocumentType docType in process.DocumentTypes ) {
								// Action 2 is hidden when bit 0 of the location class is clear.
								// For example, class 3 keeps it and class 2 hides it. The check
								// only ever clears IsUsed, so running it again never turns the
								// action back on.
								if( docType.ID == 2 && ( (int)store.LocationClassID & 1 ) != 1 ) {
									docType.IsUsed = false;
								}
							}
						}
					}
				}
			} catch( Exception eInternal ) {
				WorkspaceCore.HandleException( eInternal );
			}
		}
		
		/// <summary>
		/// Освобождение ресурсов
		/// </summary>
		public void Dispose( ) { }

		/// <summary>
		/// Перезагрузка рабочих центров
		/// </summary>
		public void ReloadWorkCenters( ) {
			try {
				// A new manager replaces the old one. Any reference to the previous manager taken
				// earlier keeps its old data.
				manager = new WorkCenterManager( );
				manager.GetWorkCenters( );
			} catch( Exception eInternal ) {
				WorkspaceCore.HandleException( eInternal );
			}
		}

		/// <summary>
		/// Типизированная операция индексации массива
		/// </summary>
		/// <param name="ID">ID рабочего центра</param>
		/// <returns>WorkCenter for given ID</returns>
		public WorkCenter this[int ID] {
			get {
				// This is a linear search that returns the first match. An unknown ID gives null,
				// and a null Manager throws.
				foreach( WorkCenter workCenter in Manager.GetWorkCenters( ) ) {
					if( workCenter.ID == ID ) {
						return workCenter;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Доступ к менеджеру рабочих центров
		/// </summary>
		public WorkCenterManager Manager {
			get {
				return manager;
			}
		}

		/// <summary>
		/// Получить доступ к кастомному атрибуту DocumentType
		/// </summary>
		/// <param name="ProcessID">ID процесса</param>
		/// <param name="docType">ID действия</param>
		/// <returns>Документ атрибутов действия</returns>
		public DocumentTypeAttribute GetActionAttribute( int ProcessID, int docType ) {
			foreach( DocumentTypeAttribute Attribute in DocumentTypeAttributes ) {
				if( Attribute.ID == docType && Attribute.ProcessID == ProcessID ) {
					return Attribute;
				}
			}
			return null;
		}

		/// <summary>
		/// Получить доступ к кастомному атрибуту DocumentType не зная в каком процессе он содержится
		/// </summary>
		/// <param name="docType">ID действия</param>
		/// <returns>Документ атрибутов действия</returns>
		public static DocumentTypeAttribute GetActionAttribute( int docType ) {
			// This reads the shared DictionarySource instance instead of this object. It returns
			// the first action with this ID in any process, so an action that appears in several
			// processes resolves to whichever was loaded first.
			foreach( DocumentTypeAttribute Attribute in DictionarySource.WorkCenters.DocumentTypeAttributes ) {
				if( Attribute.ID == docType ) {
					return Attribute;
				}
			}
			return null;
		}

		/// <summary>
		/// Находит атрибут по имени аттрибута
		/// </summary>
		/// <param name="Node">Узел с аттрибутами</param>
		/// <param name="Attribute">Название аттрибута</param>
		/// <returns>string.Empty в случае отсутствия аттрибута</returns>
		private string GetXmlAttribute( XmlNode Node, string Attribute ) {
			string result = string.Empty;
			try {
				// A missing attribute, or a node with no attribute collection, gives an empty
				// string instead of null.
				if( Node.Attributes[Attribute] != null ) {
					result = Node.Attributes[Attribute].Value;
				}
			} catch {
				// no attribute
			}
			return result;
		}

		/// <summary>
		/// Находит атрибут по имени аттрибута
		/// </summary>
		/// <param name="node">Узел с аттрибутами</param>
		/// <param name="attribute">Название аттрибута</param>
		/// <returns>false в случае отсутствия аттрибута или если значения аттрибута является false</returns>
		private bool GetXmlAttributeBool( XmlNode node, string attribute ) {
			// Only values that bool.TryParse accepts count as true, such as "true" or "True". A
			// missing or unparseable value gives false.
			return bool.TryParse( node.Attributes?[attribute]?.Value, out bool result ) ? result : false;
		}

		/// <summary>
		/// Считать кастомные атрибуты
		/// </summary>
		private void ReadCustomAttributes( ) {
			string xmlBuffer;

			string xmlResourceName = null;
			// en-US uses the resource with no suffix. Every other language needs its own embedded
			// resource named after its code, or loading throws below.
			if( "en-US" == WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code ) {
				xmlResourceName = "ValnoLia.Documents.UI.Dictionaries.WorkCenter.WorkCenterConfig.xml";
			} else {
				xmlResourceName = "ValnoLia.Documents.UI.Dictionaries.WorkCenter.WorkCenterConfig_" + WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code + ".xml";
			}

			using( Stream XMLResourceStream = Assembly.GetExecutingAssembly( ).GetManifestResourceStream( xmlResourceName ) ) {
				if( XMLResourceStream == null ) {
					// This throw happens outside the try around parsing, so a missing resource
					// reaches the constructor's handler and every list stays empty.
					throw new DocumentsUIException( "Wrong config file resource name or config file resource doesn't accessible" );
				}
					using( StreamReader XMLReader = new StreamReader( XMLResourceStream ) ) {
					xmlBuffer = XMLReader.ReadToEnd( );
				}
			}

			XmlDocument xmlDictionary = new XmlDocument( );
			xmlDictionary.LoadXml( xmlBuffer );

			XmlNodeList processNodes = xmlDictionary.SelectNodes( "//Dictionary/Process" );
			try{
				foreach( XmlNode processNode in processNodes ) {
					ProcessAttribute processAttr = new ProcessAttribute( );
					// A missing or non-numeric Id throws and is caught below. That stops parsing
					// the remaining processes, while the ones already added stay in the lists.
					processAttr.ID = Int32.Parse( GetXmlAttribute( processNode, "Id" ) );
					processAttr.Name = GetXmlAttribute( processNode, "Name" );
					processAttr.Tooltip = GetXmlAttribute( processNode, "Tooltip" );
					processAttr.CustomDiagramPage = GetXmlAttribute( processNode, "CustomPage" );
					// The "Order Magic" process is loaded only for users with full access to
					// M033A006. Without that access, its actions, reports and graphics are skipped
					// too.
					if( WirelessClient.ApplicationClient.ItemPermission( "M033A006" ) == wscommon.Accessible.FullAccess
						 || processAttr.Name != "Order Magic" ) {
						ProcessAttributes.Add( processAttr );

						// Attributes Of Actions
						foreach( XmlNode actionNode in processNode.SelectNodes( "Diagram/Action" ) ) {
							DocumentTypeAttribute pActionAttribute = new DocumentTypeAttribute( );
							pActionAttribute.ID = Int32.Parse( GetXmlAttribute( actionNode, "Id" ) );
							pActionAttribute.Name = GetXmlAttribute( actionNode, "Name" );
							pActionAttribute.Image = GetXmlAttribute( actionNode, "Image" );
							pActionAttribute.Position = GetXmlAttribute( actionNode, "Position" );
							pActionAttribute.Tooltip = GetXmlAttribute( actionNode, "Tooltip" );
							pActionAttribute.HasArrow = GetXmlAttributeBool( actionNode, "HasArrow" );
							pActionAttribute.SenderCaption = GetXmlAttribute( actionNode, "SenderCaption" );
							// A missing PrevId keeps the -1 default, which means there is no
							// previous action.
							if( GetXmlAttribute( actionNode, "PrevId" ).Length != 0 ) {
								pActionAttribute.PrevDocID = Int32.Parse( GetXmlAttribute( actionNode, "PrevId" ) );
							}
							// A missing or invalid Width or Height leaves 0, because TryParse
							// writes 0 when it fails.
							Int32.TryParse( GetXmlAttribute( actionNode, "Width" ), out pActionAttribute.Width );
							Int32.TryParse( GetXmlAttribute( actionNode, "Height" ), out pActionAttribute.Height );
							pActionAttribute.ProcessID = processAttr.ID;
							DocumentTypeAttributes.Add( pActionAttribute );
						}

						// Attributes Of Reports
						foreach( XmlNode reportNode in processNode.SelectNodes( "Reports/Report" ) ) {
							var reportAttribute = new ReportAttribute( );
							reportAttribute.ID = GetXmlAttribute( reportNode, "ActionId" );
							reportAttribute.ProcessID = processAttr.ID;
							ReportAttributes.Add( reportAttribute );
						}

						// Attributes Of Process
						foreach( XmlNode attributeNode in processNode.SelectNodes( "Attributes/Attribute" ) ) {
							string tmpKey = GetXmlAttribute( attributeNode, "Name" );
							string tmpValue = GetXmlAttribute( attributeNode, "Value" );
							string value;
							// If a key is duplicated, the first value is kept and later ones are
							// ignored, so Add cannot throw.
							if( !processAttr.Attributes.TryGetValue( tmpKey, out value ) ) {
								processAttr.Attributes.Add( tmpKey, tmpValue );
							}
						}

						// Graphics
						foreach( XmlNode attributeNode in processNode.SelectNodes( "Graphics/Primitive" ) ) {
							string Start = GetXmlAttribute( attributeNode, "Start" );
							string End = GetXmlAttribute( attributeNode, "End" );
							string Type = GetXmlAttribute( attributeNode, "Type" );
							string Custom = GetXmlAttribute( attributeNode, "Custom" );
							// Any Type other than exactly "Line" becomes a Caption, including an
							// empty or missing Type.
							processAttr.Graphics.Add( new GraphicsPrimitive( Type.Equals( "Line" )
									? PrimitiveType.Line
									: PrimitiveType.Caption, Start, End, Custom ) );
						}
					}
				}

			} catch( Exception eInternal ) {
				WorkspaceCore.HandleException( eInternal );
			}
		}

		/// <summary>
		/// Returns the first DocumentType with this ID across all work centers, groups and
		/// processes, or null if none matches.
		/// </summary>
		public static DocumentType GetDocumentTypeForDocTypeID( int docType ) {
			foreach( WorkCenter wCenter in DictionarySource.WorkCenters.Manager.GetWorkCenters( ) ) {
				foreach( ProcessGroup procGroup in wCenter.Groups ) {
					foreach( Process process in procGroup.Processes ) {
						foreach( DocumentType dType in process.DocumentTypes ) {
							if( docType == dType.ID ) {
								return dType;
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Запрос кастомных паратетров рабочего центра
		/// </summary>
		/// <param name="DocumentTypeID">ID документа</param>
		/// <param name="Key">Ключ</param>
		/// <param name="DefaultValue">Значение если ключ не найден</param>
		/// <returns>Значение ключа</returns>
		public static string GetAttributeForProcessOwnedDocTypeID( int DocumentTypeID, string Key, string DefaultValue ) {
			if( DictionarySource.WorkCenters.Manager == null ) {
				throw new DocumentsUIException( "Workcenter dictionary must be loaded before call GetActionForDocType" );
			}

			// The owning process is taken from the first action attribute with this ID. If none is
			// found, processID stays at -1.
			Int32 processID = -1;
			foreach( DocumentTypeAttribute Attribute in DictionarySource.WorkCenters.DocumentTypeAttributes ) {
				if( Attribute.ID == DocumentTypeID ) {
					processID = Attribute.ProcessID;
					break;
				}
			}
			if( -1 == processID ) {
				// Document types 27 to 30 are not in the attribute list, so they get fixed
				// resource captions for the sender and receiver keys only. Every other key falls
				// back to DefaultValue.
				if( DocumentTypeID == 27 || DocumentTypeID == 28 || DocumentTypeID == 29 || DocumentTypeID == 30 ) {
					if( "SenderName" == Key ) {
						return ValnoLia.Documents.UI.Dictionaries.Properties.Resources.SenderNameWord;
					}
					if( "ReceiverName" == Key ) {
						return ValnoLia.Documents.UI.Dictionaries.Properties.Resources.ReceiverNameWord;
					}
				}
				return DefaultValue;
			}
			foreach( ProcessAttribute processAttribute in DictionarySource.WorkCenters.ProcessAttributes ) {
				if( processAttribute.ID == processID ) {
					try {
						// A missing key throws KeyNotFoundException here, and that is turned into
						// DefaultValue.
						return processAttribute.Attributes[Key];
					} catch {
						return DefaultValue;
					}
				}
			}
			return DefaultValue;
		}

		/// <summary>
		/// Запрос кастомных паратетров процеса
		/// </summary>
		/// <param name="ProcessID">ID процесса</param>
		/// <returns>Атрибуты процесса</returns>
		public ProcessAttribute GetAttributeForProcessID( Int32 ProcessID ) {
			if( DictionarySource.WorkCenters.Manager == null ) {
				throw new DocumentsUIException( "Workcenter dictionay must be loaded before call GetActionForDocType" );
			}
			foreach( ProcessAttribute processAttribute in DictionarySource.WorkCenters.ProcessAttributes ) {
				if( processAttribute.ID == ProcessID ) {
					try {
						return processAttribute;
					} catch {
						return null;
					}
				}
			}
			return null;
		}
	}
}
