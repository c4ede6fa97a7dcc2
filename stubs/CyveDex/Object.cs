// Stand-in for the CyveDex framework's core (CyveDex.Object, CyveDex.Server and their delegates),
// which is the maker's own code and cannot be had. Written from what this project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyveDex
{
	/// <summary>Finds another object of the configuration by its name; null when there is none.</summary>
	public delegate object ObjectSearchEventHandler(string ObjectName);

	public interface IConnectable
	{
		void Connect();
		void Disconnect();
	}

	/// <summary>Base of every named part of a configuration.</summary>
	[Serializable]
	public class Object : ISerializable
	{
		[field: NonSerialized]
		public event ObjectSearchEventHandler ObjectSearch;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public Object()
		{
		}

		protected Object(SerializationInfo info, StreamingContext context)
		{
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		protected object OnObjectSearch(string ObjectName)
		{
			ObjectSearchEventHandler search = ObjectSearch;
			return search != null ? search(ObjectName) : null;
		}

		public virtual object FindObject(string ObjectName)
		{
			return null;
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler changed = PropertyChanged;
			if (changed != null)
				changed(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual void Connect()
		{
		}

		public virtual void Disconnect()
		{
		}
	}

	/// <summary>The configuration: holds the named parts and lets each find its siblings by name.</summary>
	public class Server : Object
	{
		private readonly ChildCollection children;

		public Server()
		{
			children = new ChildCollection();
		}

		public ChildCollection Children { get { return children; } }

		public override void Connect()
		{
			base.Connect();
			foreach (Object child in children.InOrder)
				child.Connect();
		}

		public override void Disconnect()
		{
			foreach (Object child in children.InOrder)
				child.Disconnect();
			base.Disconnect();
		}

		public class ChildCollection
		{
			private readonly Dictionary<string, Object> byName = new Dictionary<string, Object>();
			private readonly List<Object> inOrder = new List<Object>();

			internal IEnumerable<Object> InOrder { get { return inOrder.ToArray(); } }

			/// <summary>Stores the child under its name and lets it search its siblings.</summary>
			public void Add(string name, Object child)
			{
				byName.Add(name, child);
				inOrder.Add(child);
				child.ObjectSearch += GetObject;
			}

			public object GetObject(string name)
			{
				Object child;
				return name != null && byName.TryGetValue(name, out child) ? child : null;
			}
		}
	}
}
