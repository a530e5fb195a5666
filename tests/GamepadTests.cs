/*
 * Runs Program.Run on scripted frames for a device named "Pad 1" and checks the lines it writes:
 * the images shown for held controls, Start shown only on the frame Menu goes down, and Escape
 * pressed twice ending the run.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class GamepadTests
{
	static string[] Run( string frames )
	{
		var output = new StringWriter();
		Program.Run( "Pad 1", new StringReader( frames ), output );
		// Each frame writes one line, plus "Quit" if the run ended; RemoveEmptyEntries drops the
		// empty piece after the final newline.
		return output.ToString().Split( '\n', StringSplitOptions.RemoveEmptyEntries );
	}

	[Fact]
	public void MirrorsTheHeldControls()
	{
		// The expected output pairs LeftStickX=1 and LeftStickY=-0.5 with position (32,-16), and
		// LeftTrigger=0.25 with y scale 0.25.
		Assert.Equal( new[] { "'Pad 1' Action2(0,0)x1 LeftStick(32,-16)x1 RightStick(0,0)x1 DpadUp(0,0)x1 BumpRight(0,0)x1 ButtonBack(0,0)x1 LeftTrigger(0,0)x0.25 RightTrigger(0,0)x1" },
			Run( "1 Action2 LeftStickX LeftStickY=-0.5 DPadUp RightBumper Escape LeftTrigger=0.25 RightTrigger" ) );
	}

	[Fact]
	public void QuitsOnADoublePressAndRunsNoMoreFrames()
	{
		// The input has four frames, but the run stops after the third: three frame lines plus
		// "Quit".
		var lines = Run( "1 Escape\n1.1\n1.2 Escape\n2 Action1\n" );
		Assert.Equal( 4, lines.Length );
		Assert.Equal( "Quit", lines[3] );
	}

	[Fact]
	public void ShowsStartOnlyOnTheFrameMenuGoesDown()
	{
		Assert.Equal( new[] { true, false, false, true }, Run( "1 Menu\n2 Menu\n3\n4 Menu\n" ).Select( line => line.Contains( "ButtonStart" ) ) );
	}

	/// <summary>
	/// Cases: presses 0.7 apart, and Escape held without release across three frames, do not quit;
	/// a single press at 0.3 quits.
	/// </summary>
	[Theory]
	[InlineData( "1 Escape\n1.1\n1.7 Escape\n", false )]
	[InlineData( "1 Escape\n1.1 Escape\n1.2 Escape\n", false )]
	[InlineData( "0.3 Escape\n", true )]
	public void QuitsOnlyOnTwoPressesWithinExitTime( string frames, bool quits )
	{
		Assert.Equal( quits, Run( frames ).Last() == "Quit" );
	}
}
