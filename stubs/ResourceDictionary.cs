// Stand-in for the UI framework's ResourceDictionary: only the members that the library and its host call.
namespace Microsoft.UI.Xaml
{
	public class ResourceDictionary : global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<object, object>>
	{
		private readonly global::System.Collections.Generic.Dictionary<object, object> _entries = new global::System.Collections.Generic.Dictionary<object, object>();
		private ResourceDictionary _themeDictionaries;

		public bool IsParsing { get; set; }

		public global::System.Uri Source { get; set; }

		public ResourceDictionary ThemeDictionaries => _themeDictionaries ??= new ResourceDictionary();

		public void Add(object key, object value) => _entries.Add(key, value);

		// A value stored as a WeakResourceInitializer is made on its first look-up and kept in its place.
		public bool TryGetValue(object key, out object value)
		{
			if (!_entries.TryGetValue(key, out value))
			{
				return false;
			}
			if (value is global::Uno.UI.Xaml.WeakResourceInitializer initializer)
			{
				_entries[key] = value = initializer.CreateResource();
			}
			return true;
		}

		public void CreationComplete() => IsParsing = false;

		public global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<object, object>> GetEnumerator() => _entries.GetEnumerator();

		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
