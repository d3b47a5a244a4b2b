/*
 * Read helpers returning default(TValue) instead of throwing for a missing dictionary key or an
 * out-of-range list index.
 */
using System.Collections.Generic;

namespace Core.Objects
{

public static class CollectionUtil
{
	public static TValue GetValue<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key)
	{
		return dict.ContainsKey(key) ? dict[key] : default(TValue);
	}
	
	public static TValue At<TValue>(this List<TValue> list, int index)
	{
		return 0 <= index && index < list.Count ? list[index] : default(TValue);
	}
}

}
