// Stand-in for the UI framework's SolidColorBrush: a colour and an opacity.
namespace Microsoft.UI.Xaml.Media
{
	public class SolidColorBrush
	{
		public global::Windows.UI.Color Color { get; set; }

		public double Opacity { get; set; }
	}
}
