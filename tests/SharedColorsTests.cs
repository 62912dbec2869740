/*
 * Tests the shared colour dictionary end to end: its first read gives one dictionary with source
 * set, parsing finished and three equal-sized themes; sample brushes carry set colours and
 * opacities; each key's opacity follows its state suffix and its colour matches its role's plain
 * brush; the example entry point's output is checked. Theme and Brush fail the test on an absent
 * or wrongly typed entry.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Uno.Themes.WinUI;
using Xunit;

public class SharedColorsTests
{
	private static readonly string[] Themes = { "Default", "Light", "HighContrast" };
	private static readonly string[] States = { "", "Hover", "Focused", "Pressed", "Dragged", "Selected", "Medium", "Low", "Disabled" };
	/// <summary>
	/// Indexed in step with States, so both arrays must keep one length and order; "Pressed" at
	/// index 3 pairs with 0.12.
	/// </summary>
	private static readonly double[] Opacities = { 1, 0.08, 0.12, 0.12, 0.16, 0.08, 0.64, 0.32, 0.38 };

	private static ResourceDictionary Theme(string name)
	{
		Assert.True(GlobalStaticResources.SharedColors.GetResourceDictionary().ThemeDictionaries.TryGetValue(name, out var theme));
		return Assert.IsType<ResourceDictionary>(theme);
	}

	private static SolidColorBrush Brush(ResourceDictionary theme, string key)
	{
		Assert.True(theme.TryGetValue(key, out var brush), key);
		return Assert.IsType<SolidColorBrush>(brush);
	}

	[Fact]
	public void FirstReadBuildsTheThreeThemesOnce()
	{
		var colors = GlobalStaticResources.SharedColors.GetResourceDictionary();
		Assert.Equal(new Uri("ms-resource:///Files/Styles/Applications/Common/SharedColors.xaml"), colors.Source);
		Assert.False(colors.IsParsing);
		Assert.Same(colors, GlobalStaticResources.SharedColors.GetResourceDictionary());
		Assert.Equal(Themes, colors.ThemeDictionaries.Select(pair => (string)pair.Key));
		Assert.All(Themes, name => Assert.Equal(280, Theme(name).Count()));
	}

	[Theory]
	[InlineData("Light", "PrimaryHoverBrush", "#FF6750A4", 0.08)]
	[InlineData("Default", "OutlineBrush", "#FF938F99", 1)]
	[InlineData("HighContrast", "OnSurfaceDisabledBrush", "#FFFFFFFF", 0.38)]
	[InlineData("Light", "SurfaceTintBrush", "#FF6750A4", 1)]
	public void BrushHasThePaletteColourAndOpacity(string theme, string key, string color, double opacity)
	{
		var brush = Brush(Theme(theme), key);
		Assert.Equal(color, brush.Color.ToString());
		Assert.Equal(opacity, brush.Opacity);
	}

	[Fact]
	public void EveryKeyHasItsRoleColourAndItsStateOpacity()
	{
		foreach (var theme in Themes.Select(Theme))
		{
			// ToList takes the keys first, as Brush may replace entries in this dictionary while
			// the loop runs.
			foreach (var key in theme.Select(pair => (string)pair.Key).ToList())
			{
				// The empty suffix matches every key, so the last match wins: "PrimaryHoverBrush"
				// gives index 1, opacity 0.08, and role "Primary" (17 - 5 - 5 = 7 characters).
				var state = Array.FindLastIndex(States, suffix => key.EndsWith(suffix + "Brush", StringComparison.Ordinal));
				var role = key.Substring(0, key.Length - States[state].Length - "Brush".Length);
				var brush = Brush(theme, key);
				Assert.Equal(Opacities[state], brush.Opacity);
				Assert.Equal(Brush(theme, role + "Brush").Color, brush.Color);
			}
		}
	}

	[Fact]
	public void ExamplePrintsEveryKeyAndEndsWithExitOneAfterAMissingKey()
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			var exitCode = Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new[] { "Light", "NoSuchBrush", "OutlineBrush" } });
			Assert.Equal(1, exitCode);
		}
		finally
		{
			// Restored in finally so a failed assertion leaves no later test writing into this
			// buffer.
			Console.SetOut(console);
		}
		Assert.Equal($"Light NoSuchBrush: no such key{Environment.NewLine}Light OutlineBrush #FF79747E 1{Environment.NewLine}", output.ToString());
	}
}
