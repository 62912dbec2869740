// Stand-in for the UI framework's WeakResourceInitializer: a resource made by a callback from an owner held weakly.
namespace Uno.UI.Xaml
{
	public sealed class WeakResourceInitializer
	{
		private readonly global::System.WeakReference _owner;
		private readonly global::System.Func<object, object> _initializer;

		public WeakResourceInitializer(object owner, global::System.Func<object, object> initializer)
		{
			_owner = new global::System.WeakReference(owner);
			_initializer = initializer;
		}

		public object CreateResource() => _initializer(_owner.Target);
	}
}
