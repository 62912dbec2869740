// Does the host's part: looks a theme up in the shared colours, then each key in it, and prints the brushes.
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Uno.Themes.WinUI;

if (args.Length < 2)
{
	Console.WriteLine("usage: example <theme> <key> [<key>...]");
	return 1;
}
if (!GlobalStaticResources.SharedColors.GetResourceDictionary().ThemeDictionaries.TryGetValue(args[0], out var theme))
{
	Console.WriteLine($"{args[0]}: no such theme");
	return 1;
}
var themeDictionary = (ResourceDictionary)theme;
var exitCode = 0;
foreach (var key in args.Skip(1))
{
	if (themeDictionary.TryGetValue(key, out var found) && found is SolidColorBrush brush)
	{
		Console.WriteLine(FormattableString.Invariant($"{args[0]} {key} {brush.Color} {brush.Opacity}"));
	}
	else
	{
		Console.WriteLine($"{args[0]} {key}: no such key");
		exitCode = 1;
	}
}
return exitCode;
