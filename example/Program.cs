// The engine's part: creates the framework's classes and calls Start, Update and FixedUpdate as the engine would.
using System;
using FrozenFramework.FiniteStateMachine;
using FrozenFramework.Localization;
using UnityEngine;

// State machine: two child states, switched once by name and once by state.
GameObject machineObject = new GameObject( "Machine" );
FiniteStateMachine machine = machineObject.AddComponent<FiniteStateMachine>();
GameObject menuObject = new GameObject( "Menu" );
GameObject playObject = new GameObject( "Play" );
menuObject.transform.SetParent( machineObject.transform );
playObject.transform.SetParent( machineObject.transform );
machine.initialState = menuObject.AddComponent<PrintingState>();
playObject.AddComponent<PrintingState>();
machineObject.SendMessage( "Start" );
machineObject.SendMessage( "Update" );
machineObject.SendMessage( "FixedUpdate" );
machine.setState( "Play" );
machineObject.SendMessage( "Update" );
machineObject.SendMessage( "FixedUpdate" );
machine.setState( machine.initialState );

// Localization: English, or Portuguese where the system language is.
foreach ( TextKey key in Enum.GetValues<TextKey>() ) {
	Console.WriteLine( "strings: " + key + " = " + Strings<TextKey>.Get( key ) );
}

enum TextKey { Title, Start }

class PrintingState : GameState
{
	public override void OnEnter() { Console.WriteLine( "state: " + name + " enter" ); }
	public override void OnExit() { Console.WriteLine( "state: " + name + " exit" ); }
	public override void OnUpdate() { Console.WriteLine( "state: " + name + " update" ); }
	public override void OnFixedUpdate() { Console.WriteLine( "state: " + name + " fixed update" ); }
}
