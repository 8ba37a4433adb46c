using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CALSANEX.Support
{
	/// <summary>
	/// A serializable list of identifiers; an identifier is held once.
	/// </summary>
	[Serializable]
	public class SerializableGuidCollection : Collection<Guid>
	{
		public SerializableGuidCollection() : base(new List<Guid>()) { }

		public Guid[] ToArray()
		{
			return ((List<Guid>)Items).ToArray();
		}

		protected override void InsertItem(int index, Guid item)
		{
			if (Contains(item)) return;
			base.InsertItem(index, item);
		}
	}
}
