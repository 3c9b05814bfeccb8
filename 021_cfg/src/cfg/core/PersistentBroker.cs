/*
 * Converts between TransportContext arrays and TransportDataSet rows. PrepareToSave serializes
 * each value with XmlSerializer and keeps its text plus an xsd type name. PrepareToLoad sorts rows
 * by ContextIdentity, builds the XML of a TransportContext array by hand, and deserializes it.
 * BeforeRowSave and AfterRowLoad let subscribers replace each value by name; ConfigurationContext
 * uses them for encryption.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace cfg.core
{
	public class PersistentBroker
	{
		/// <summary>
		/// Type of processing event
		/// </summary>
		private enum RowEventType
		{
			RowLoad,	// load phase
			RowSave		// save phase
		}

		/// <summary>
		/// Before save event
		/// </summary>
		public static event RowEventDelegate BeforeRowSave;

		/// <summary>
		/// After load event
		/// </summary>
		public static event RowEventDelegate AfterRowLoad;

		private PersistentBroker()
		{
		}

		/// <summary>
		/// An int 5 serializes to an int element holding 5, so xmlVal becomes "5", while xmlType
		/// receives the whole serialized document. A null or unserializable value throws inside the
		/// try and returns false with both outputs empty.
		/// </summary>
		public static bool ToXml(object srcVal, out string xmlVal, out string xmlType)
		{
			xmlType = string.Empty;
			xmlVal = string.Empty;

			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(srcVal.GetType());

				StringWriter br = new StringWriter();
				xmlSerializer.Serialize(br, srcVal);

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(br.GetStringBuilder().ToString());
				xmlVal = doc.DocumentElement.InnerText;
				xmlType = br.GetStringBuilder().ToString();
				return true;
			}
			catch (Exception)
			{
			}

			return false;
		}

		/// <summary>
		/// Maps CLR types to xsd type names, and anything unmapped falls back to xsd:string. For
		/// example, double and Guid are not listed, so they get xsd:string.
		/// </summary>
		public class NetType2XmlType
		{
			private static object so_netType2XmlType = new object();
			private static Hashtable _netType2XmlType;

			private static Hashtable NetType2XmlTypeHashtable
			{
				get
				{
					// Double-checked creation. The map is filled completely and the barrier runs
					// before publishing, so readers outside the lock never see a partly filled
					// table.
					if (_netType2XmlType == null)
					{
						lock (so_netType2XmlType)
						{
							if (_netType2XmlType == null)
							{
								Hashtable map = new Hashtable();
								map[typeof (System.Uri)] = "xsd:anyURI";
								map[typeof (byte[])] = "xsd:base64Binary";
								map[typeof (bool)] = "xsd:boolean";
								map[typeof (sbyte)] = "xsd:byte";
								map[typeof (DateTime)] = "xsd:dateTime";
								map[typeof (decimal)] = "xsd:decimal";
								map[typeof (TimeSpan)] = "xsd:duration";
								map[typeof (string[])] = "xsd:ENTITIES";
								map[typeof (float)] = "xsd:float";
								map[typeof (int)] = "xsd:int";
								map[typeof (long)] = "xsd:long";
								map[typeof (XmlQualifiedName)] = "xsd:QName";
								map[typeof (short)] = "xsd:short";
								map[typeof (string)] = "xsd:string";
								map[typeof (uint)] = "xsd:unsignedInt";
								map[typeof (ulong)] = "xsd:unsignedLong";
								map[typeof (ushort)] = "xsd:unsignedShort";
								System.Threading.Thread.MemoryBarrier();
								_netType2XmlType = map;
							}
						}
					}

					return _netType2XmlType;
				}
			}

			public static string GetXmlType(Type type)
			{
				if (NetType2XmlTypeHashtable[type] == null)
				{
					return GetXmlType(typeof(string));
				}
				return (string)NetType2XmlTypeHashtable[type];
			}

			public static string GetXmlType(object val)
			{
				if (val == null)
				{
					return GetXmlType(typeof (string));
				}
				return GetXmlType(val.GetType());
			}
		}

		/// <summary>
		/// Преобразует контекст конфигурации в ТДС
		/// </summary>
		/// <param name="ctxs"></param>
		/// <returns></returns>
		public static TransportDataSet PrepareToSave(TransportContext[] ctxs)
		{
			// The save event runs before serialization, so an encrypted string is what gets
			// stored. A value that fails ToXml is skipped without notice. Only name, value, type
			// and ContextIdentity are written; Scope and Order are not.
			TransportDataSet tds = new TransportDataSet();

			foreach (TransportContext ctx in ctxs)
			{
				int contextIdentity = ctx.ContextIdentity;

				foreach (TransportValue value in ctx.ContextValues)
				{
					// call before save event
					FireOnRowEvent(RowEventType.RowSave, value);

					string xmlVal, xmlType;
					if (ToXml(value.Value, out xmlVal, out xmlType))
					{
						TransportValueRow row = tds.TableTransportValue.NewTransportValueRow();
						row.Name = value.Name;
						row.Value = xmlVal;
						row.ContextIdentity = contextIdentity;

						// The type is taken from the value after the event. An encrypted
						// replacement string therefore gets xsd:string.
						row.TypeOf = NetType2XmlType.GetXmlType(value.Value);
						tds.TableTransportValue.Rows.Add(row);
					}
				}
			}

			// Marks every row unchanged before the set is returned.
			tds.AcceptChanges();
			return tds;
		}

		/// <summary>
		/// Sorting groups rows by identity. A new TransportContext element opens each time the
		/// identity text changes, and the previous one is closed first. Order comes from the first
		/// row of each group, with DBNull read as 0. Scope is never written, so loaded contexts
		/// carry the default ScopeType.
		/// </summary>
		public static TransportContext[] PrepareToLoad(TransportDataSet dataBaseDataSet)
		{
			StringBuilder xmlStringBuilder = new StringBuilder();
			DataView dv = new DataView(dataBaseDataSet.TableTransportValue);
			dv.Sort = "ContextIdentity";

			string currContextIndentity = string.Empty;
			bool contextNotEmpty = false;

			xmlStringBuilder.Append(@"<ArrayOfTransportContext xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">");
			xmlStringBuilder.Append(Environment.NewLine);

			StringWriter sw = new StringWriter();

			try
			{
				StringBuilder builder = sw.GetStringBuilder();
				XmlTextWriter wtr = new XmlTextWriter(sw);

				foreach (DataRowView dr in dv)
				{
					if (currContextIndentity != Convert.ToString(dr["ContextIdentity"]))
					{
						// Генерируем новый контекст
						currContextIndentity = Convert.ToString(dr["ContextIdentity"]);

						// Закрываем предидущий контекст
						if (contextNotEmpty)
						{
							xmlStringBuilder.Append(@"</ContextValues>");
							xmlStringBuilder.Append(Environment.NewLine);

							xmlStringBuilder.Append(@"</TransportContext>");
							xmlStringBuilder.Append(Environment.NewLine);
						}

						// Открываем новый контекст
						xmlStringBuilder.Append(@"<TransportContext>");
						xmlStringBuilder.Append(Environment.NewLine);

						// Context Properties
						xmlStringBuilder.AppendFormat(@"<ContextIdentity>{0}</ContextIdentity>", currContextIndentity);
						// A non-null Order column must hold an int for this cast to succeed.
						xmlStringBuilder.AppendFormat(@"<Order>{0}</Order>", (dr["Order"] is DBNull ? 0 : (int)dr["Order"]));
						
						xmlStringBuilder.Append(Environment.NewLine);

						// Открываем контекст значений
						xmlStringBuilder.Append(@"<ContextValues>");
						xmlStringBuilder.Append(Environment.NewLine);

						contextNotEmpty = true;
					}

					// Значение Тип данных не должно быть пустой строкой
					if (dr["TypeOf"] == DBNull.Value)
					{
						// The filled-in type is written back into the data set row as well.
						dr["TypeOf"] = NetType2XmlType.GetXmlType(typeof(string));
					}

					// The load event sees the Value column as stored, before any XML escaping.
					TransportValue val = new TransportValue(dr["Name"].ToString(), dr["Value"]);

					// call after load event
					FireOnRowEvent(RowEventType.RowLoad, val);

					xmlStringBuilder.Append("<TransportValue>");
					xmlStringBuilder.Append(Environment.NewLine);

					xmlStringBuilder.AppendFormat("<Name>{0}</Name>", val.Name);
					xmlStringBuilder.Append(Environment.NewLine);

					// Для правильной обработки строковых значений, содержащих xml
					wtr.WriteString(Convert.ToString(val.Value));

					// The xsi:type attribute carries the stored type name, for example xsd:int for
					// a value saved from an int.
					xmlStringBuilder.AppendFormat(@"<Value xsi:type=""{0}"">{1}</Value>", dr["TypeOf"], builder.ToString());
					xmlStringBuilder.Append(Environment.NewLine);
					// Empties the shared builder so the next value does not include this one's
					// text.
					builder.Remove(0, builder.Length);

					xmlStringBuilder.Append("</TransportValue>");
					xmlStringBuilder.Append(Environment.NewLine);
				}

				if (contextNotEmpty)
				{
					xmlStringBuilder.Append("</ContextValues>");
					xmlStringBuilder.Append(Environment.NewLine);

					xmlStringBuilder.Append("</TransportContext>");
					xmlStringBuilder.Append(Environment.NewLine);
				}

				xmlStringBuilder.Append("</ArrayOfTransportContext>");
				xmlStringBuilder.Append(Environment.NewLine);
			}
			finally
			{
				sw.Close();
			}

			string xml = xmlStringBuilder.ToString();

			XmlSerializer xs = new XmlSerializer(typeof(TransportContext[]));
			// The reader parses the built string as an element fragment and deserializes it as a
			// whole array.
			return (TransportContext[])xs.Deserialize(new XmlTextReader(xml, XmlNodeType.Element, null));
		}

		private static XmlTextReader GetXmlReader(string fileName)
		{
			return new XmlTextReader(GetAssemblyFile(fileName), XmlNodeType.Element, null);
		}

		/// <summary>
		/// Reads the embedded resource named "cfg.core." plus the file name. A missing resource
		/// gives a null stream, and the StreamReader constructor throws on it.
		/// </summary>
		private static string GetAssemblyFile(string fileName)
		{
			using (Stream stream = typeof(PersistentBroker).Assembly.GetManifestResourceStream("cfg.core." + fileName))
			{
				using (StreamReader reader =
					new StreamReader(stream))
				{
					return reader.ReadToEnd();
				}
			}
		}

		/// <summary>
		/// Call delegate method by row type
		/// </summary>
		/// <param name="eventType">RowLoad | RowSave</param>
		/// <param name="tval">value</param>
		private static void FireOnRowEvent(RowEventType eventType, TransportValue tval)
		{
			// A property cannot be passed by ref, so handlers get this local instead. With several
			// subscribers, each handler sees the previous handler's result, and the final value is
			// written back.
			object obj = tval.Value; // create copy of object

			switch (eventType)
			{
				case RowEventType.RowLoad:
					if (AfterRowLoad != null)
					{
						AfterRowLoad(tval.Name, ref obj);
						tval.Value = obj; // set changed value to object
					}
					break;
				case RowEventType.RowSave:
					if (BeforeRowSave != null)
					{
						BeforeRowSave(tval.Name, ref obj);
						tval.Value = obj; // set changed value to object
					}
					break;
			}
		}
	}
}
