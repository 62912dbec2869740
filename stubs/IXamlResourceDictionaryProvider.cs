// Stand-in for the UI framework's IXamlResourceDictionaryProvider: how a host reaches a generated dictionary.
namespace Uno.UI
{
	public interface IXamlResourceDictionaryProvider
	{
		global::Microsoft.UI.Xaml.ResourceDictionary GetResourceDictionary();
	}
}
