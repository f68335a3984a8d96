// Stand-in for the VBA runtime's Collection (VBA.Collection) that the outside engine hands out:
// it stands on Microsoft.VisualBasic.Collection, which keeps the same 1-based, keyed behaviour.
namespace DAvE2DLLServer
{
	public class VbaCollection : VBA.Collection
	{
		private readonly Microsoft.VisualBasic.Collection items = new Microsoft.VisualBasic.Collection();

		public object Item(ref object Index)
		{
			return items[Index];
		}

		public void Add(ref object Item, ref object Key, ref object Before, ref object After)
		{
			items.Add(Item, (string)Key, Before, After);
		}

		public int Count()
		{
			return items.Count;
		}

		public void Remove(ref object Index)
		{
			if (Index is string)
				items.Remove((string)Index);
			else
				items.Remove(System.Convert.ToInt32(Index));
		}

		/// <summary>Adds an item under a key (null for none), as the engine builds its answers.</summary>
		internal void Put(string key, object item)
		{
			items.Add(item, key);
		}
	}
}
