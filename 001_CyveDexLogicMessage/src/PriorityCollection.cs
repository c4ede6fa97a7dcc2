using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CyveDex.Controls;

namespace CyveDex.Logic.Message
{
	/// <summary>
	/// Collection of Priority definitions.
	/// </summary>
	[TypeConverterAttribute(typeof(PriorityCollection.PriorityCollConverter))]
	public class PriorityCollection : SubObjectCollection
	{
		internal class PriorityCollConverter : ObjectTypeConverter
		{
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				// Lets the designer write the collection as a constructor call with a Priority
				// array, which the PriorityCollection(Priority[]) constructor accepts.
				if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				{
					PriorityCollection collection = (PriorityCollection)value;
					Priority[] priorities = new Priority[collection.Count];
					ConstructorInfo ci = typeof(PriorityCollection).GetConstructor(new Type[] { typeof(Priority[]) });
					for (int i=0; i<collection.Count; i++)
						priorities[i] = collection[i];
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, new object[] { priorities });
				}
				return base.ConvertTo (context, culture, value, destinationType);
			}
		}
		/// <summary>
		/// A new collection always holds one default Priority, so GetPriorityInfo has an entry to
		/// match from the start.
		/// </summary>
		public PriorityCollection()
		{
			AddPriority();
		}

		public PriorityCollection(Priority[] priorities)
		{
			AddRange(priorities);
		}

		/// <summary>
		/// Provide type safe accessor to Priority objects
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public Priority this[int Index]
		{
			get	{ return (Priority)List[Index];	}
			set
			{
				if (value != List[Index])
					List[Index] = value;
			}
		}
		/// <summary>
		/// Add a single default Priority
		/// </summary>
		public void AddPriority()
		{
			List.Add(new Priority());
		}
		/// <summary>
		/// Add an array of Priorities
		/// </summary>
		/// <param name="newPriorities"></param>
		public void AddRange(Priority[] newPriorities)
		{
			// A null array throws; the entries are appended in order, and duplicates are kept.
			for (int i=0; i<newPriorities.Length; i++)
				List.Add(newPriorities[i]);
		}

		/// <summary>
		/// Function to get the priority colors and text
		/// </summary>
		/// <param name="Priority"></param>
		/// <returns></returns>
		public bool GetPriorityInfo(long Priority, out Color BackColor, out Color TextColor, out string Text)
		{
			// The first range that covers the priority wins, so overlapping ranges depend on their
			// order in the list.
			foreach (Priority prty in this)
			{
				if (prty.IsInRange(Priority))
				{
					BackColor = prty.BackColor;
					TextColor = prty.TextColor;
					Text = prty.Text;
					return true;
				}
			}
			BackColor = Color.Empty;
			TextColor = Color.Empty;
			// With no matching range, the colours are empty and the text is the number itself, for
			// example "7"; the caller decides whether to keep the message.
			Text = Priority.ToString();
			return false;
		}
	}
}
