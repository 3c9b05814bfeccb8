/*
 * Holds the serialized state of a bulletin board widget, which is its size and its list of
 * messages, stored as XML under WidgetBBoard, Messages and message elements. It creates the
 * WidgetBBoard control and copies messages between parent and child boards. Each edit of the list
 * through its methods also sets isPositionModified.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

using WirelessClient;

namespace ValnoLia.Client.Widgets.Core.Controls
{
	/// <summary>
	/// Descriptor of the bulletin board widget.
	/// </summary>
	[XmlRoot("WidgetBBoard")]
	public class WidgetBBoardDescriptor : WidgetDescriptor
	{
		[XmlArray("Messages")]
		[XmlArrayItem("message", typeof(BBMessage))]
		public BBMessageCollection messages = new BBMessageCollection();
	
		public WidgetBBoardDescriptor()
		{
			this.width = WidgetBBoard.defaultWidth;
			this.height = WidgetBBoard.defaultHeight;
		}
		
		/// <summary>
		/// Only the position is loaded here, so the control shows no messages until
		/// LoadDataFromDescriptor is called on it.
		/// </summary>
		public override WidgetBase CreateControl()
		{
			WidgetBBoard widget = new WidgetBBoard();
			widget.LoadPositionFromDescriptor(this);

			return widget;
		}
		
		// V 3.1
		public override WidgetDescriptor GetDescriptor()
		{
			return new WidgetBBoardDescriptor();
		}

		/// <summary>
		/// Replaces the child's messages with this board's messages; expects the child to be a
		/// WidgetBBoardDescriptor.
		/// </summary>
		public override void CopyParentInfo(WidgetDescriptor childWidget)
		{
			base.CopyParentInfo(childWidget);
			
			var bb = childWidget as WidgetBBoardDescriptor;
			bb.messages.Clear();
			bb.messages.AddRange(messages);
		}

		/// <summary>
		/// Hands the messages to the parent and leaves this board with none.
		/// </summary>
		public override void MoveParentInfo(WidgetDescriptor parentWidget)
		{
			base.MoveParentInfo(parentWidget);
			
			var bb = parentWidget as WidgetBBoardDescriptor;
			bb.messages.Clear();
			bb.messages.AddRange(messages);
			
			messages.Clear();
		}
		
		public override void AssignPosAndDataFrom(WidgetDescriptor sourceDescriptor)
		{
			// assing general properties
			base.AssignPosAndDataFrom(sourceDescriptor);
			
			var bb = sourceDescriptor as WidgetBBoardDescriptor;
			
			// source is master
			messages.Clear();
			// Replaces this board's messages with those of the source, which must be a
			// WidgetBBoardDescriptor.
			messages.AddRange(bb.messages);
		}
		
		/// <summary>
		/// isPositionModified is set for content changes as well, marking the descriptor as
		/// changed.
		/// </summary>
		public void AddMessage(BBMessage msg)
		{
			this.messages.Add(msg);
			
			// V 3.1
			this.isPositionModified = true;
		}
		
		public void DeleteMessage(BBMessage msg)
		{
			this.messages.Remove(msg);
			
			// V 3.1
			this.isPositionModified = true;
		}
		
		public void ClearMessages()
		{
			this.messages.Clear();
			
			// V 3.1
			this.isPositionModified = true;
		}
	}
}
