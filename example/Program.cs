// Plays Unity's part for src/GamepadTestManager.cs: gives it its UI, runs one frame for each line
// of input ("time held held=value ..."), calls its Update and writes what the UI shows.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using InControl;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main( string[] args )
	{
		Run( args[0], Console.In, Console.Out );
	}

	public static void Run( string name, TextReader input, TextWriter output )
	{
		// Fixes the decimal point for float.Parse and for the numbers written out, whatever the
		// machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var manager = new GamepadTestManager();
		// Public fields only; each UnityEngine.UI one gets a fresh object, so Update and the
		// output loop find objects instead of null.
		var fields = typeof( GamepadTestManager ).GetFields();
		foreach (var field in fields)
		{
			if (field.FieldType.Namespace == "UnityEngine.UI")
			{
				field.SetValue( manager, Activator.CreateInstance( field.FieldType ) );
			}
		}
		// Update is private, so it is found by reflection.
		var update = typeof( GamepadTestManager ).GetMethod( "Update", BindingFlags.NonPublic | BindingFlags.Instance );
		InputManager.ActiveDevice = new InputDevice { Name = name };
		// Starts empty, so the first frame's Before is empty and anything held then counts as just
		// pressed.
		Input.Held = new();
		var quit = false;
		Action onQuit = () => quit = true;
		// Quitting is static, so the handler is removed again after the loop; otherwise it would
		// outlive this run.
		Application.Quitting += onQuit;
		string line;
		while (!quit && (line = input.ReadLine()) != null)
		{
			var words = line.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
			Time.time = float.Parse( words[0] );
			// The last frame's values become Before, so pressed-this-frame checks compare two
			// frames.
			Input.Before = Input.Held;
			Input.Held = new();
			foreach (var word in words[1..])
			{
				var pair = word.Split( '=' );
				// A bare name counts as 1; a repeated name keeps its last value.
				Input.Held[pair[0]] = pair.Length > 1 ? float.Parse( pair[1] ) : 1.0f;
			}
			update.Invoke( manager, null );
			var shown = manager.deviceName.text;
			foreach (var field in fields)
			{
				// Each enabled image adds its field name, anchored position and y scale.
				if (field.GetValue( manager ) is Image image && image.enabled)
				{
					var rect = image.rectTransform;
					shown += $" {field.Name}({rect.anchoredPosition.x},{rect.anchoredPosition.y})x{rect.localScale.y}";
				}
			}
			output.WriteLine( shown );
		}
		Application.Quitting -= onQuit;
		// Written after the last frame's line, and no later line is read.
		if (quit)
		{
			output.WriteLine( "Quit" );
		}
	}
}
