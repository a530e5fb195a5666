// Small working replacement for the InControl input library, which no package registry serves:
// only the members src/ reads. Each control reads its value for the frame from the Unity
// stand-in's Input under its own name.
using System.Collections.Generic;
using UnityEngine;

namespace InControl
{
	public static class InputManager
	{
		public static InputDevice ActiveDevice;
	}

	public class InputControl
	{
		readonly string name;

		public InputControl( string name )
		{
			this.name = name;
		}

		public float Value => Input.Held.GetValueOrDefault( name );

		public bool IsPressed => Value != 0.0f;
	}

	public class TwoAxisInputControl
	{
		readonly InputControl x, y;

		public TwoAxisInputControl( string name )
		{
			x = new InputControl( name + "X" );
			y = new InputControl( name + "Y" );
		}

		public Vector2 Vector => new Vector2( x.Value, y.Value );
	}

	public class InputDevice
	{
		public string Name;
		public InputControl Action1 = new( "Action1" ), Action2 = new( "Action2" ), Action3 = new( "Action3" ), Action4 = new( "Action4" );
		public InputControl LeftStickButton = new( "LeftStickButton" ), RightStickButton = new( "RightStickButton" );
		public InputControl DPadUp = new( "DPadUp" ), DPadDown = new( "DPadDown" ), DPadLeft = new( "DPadLeft" ), DPadRight = new( "DPadRight" );
		public InputControl LeftBumper = new( "LeftBumper" ), RightBumper = new( "RightBumper" );
		public InputControl LeftTrigger = new( "LeftTrigger" ), RightTrigger = new( "RightTrigger" );
		public TwoAxisInputControl LeftStick = new( "LeftStick" ), RightStick = new( "RightStick" );

		public bool MenuWasPressed => Input.Held.GetValueOrDefault( "Menu" ) != 0.0f && Input.Before.GetValueOrDefault( "Menu" ) == 0.0f;
	}
}
