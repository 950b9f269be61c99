// Stand-in for UnityScript's runtime (UnityScript.Lang) and Boo's (Boo.Lang.Runtime), not the real ones:
// only the members that the game's scripts call, written from those calls.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		// One argument that is itself a collection (not a string) is copied item by item.
		public Array (params object[] items)
		{
			if (items.Length == 1 && items [0] is IEnumerable collection && !(items [0] is string))
				foreach (object item in collection)
					Add (item);
			else
				AddRange (items);
		}

		public int length => Count;

		public override object this [int index] {
			get => base [index];
			set {
				while (Count <= index)
					Add (null);
				base [index] = value;
			}
		}

		public Array Concat (Array other)
		{
			Array joined = new Array ((IEnumerable)this);
			joined.AddRange (other);
			return joined;
		}
	}

	public static class UnityRuntimeServices
	{
		// Walks a snapshot, so that the loop may change the collection it walks.
		public static IEnumerator GetEnumerator (object obj)
		{
			return new Array ((IEnumerable)obj).GetEnumerator ();
		}
	}

	public static class UnityBuiltins
	{
		public static float parseFloat (string value)
		{
			return float.Parse (value);
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static float UnboxSingle (object value)
		{
			return Convert.ToSingle (value);
		}
	}
}
