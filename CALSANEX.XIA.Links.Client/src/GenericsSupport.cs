using System.Collections.Generic;

namespace CALSANEX.Support
{
	/// <summary>
	/// Moves an item within an ordered list, as the client settings priorities are reordered. An item
	/// that is not in the list, or is already at the end it moves towards, leaves the list unchanged.
	/// </summary>
	public static class GenericsSupport
	{
		public static void MoveTop<T>(IList<T> list, T item)
		{
			Move(list, item, 0);
		}

		public static void MoveUp<T>(IList<T> list, T item)
		{
			Move(list, item, list.IndexOf(item) - 1);
		}

		public static void MoveDown<T>(IList<T> list, T item)
		{
			Move(list, item, list.IndexOf(item) + 1);
		}

		public static void MoveBottom<T>(IList<T> list, T item)
		{
			Move(list, item, list.Count - 1);
		}

		private static void Move<T>(IList<T> list, T item, int newIndex)
		{
			int index = list.IndexOf(item);

			if (index < 0 || newIndex < 0 || newIndex >= list.Count || newIndex == index)
				return;

			list.RemoveAt(index);
			list.Insert(newIndex, item);
		}
	}
}
