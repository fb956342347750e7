// Stand-in for UnityScript's runtime Array (UnityScript.Lang.Array): a growable list of objects.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public void Add(object item)
		{
			items.Add(item);
		}

		public object this[int index] { get { return items[index]; } }

		public int length { get { return items.Count; } }
	}
}
