// The engine's part: creates the framework's classes and calls Start, Update and FixedUpdate as the engine would.
using System;
using FrozenFramework.FiniteStateMachine;
using FrozenFramework.Localization;
using FrozenFramework.Patterns;
using FrozenFramework.ReusableObject;
using FrozenFramework.Utils;
using UnityEngine;

// State machine: two child states, switched once by name and once by state.
GameObject machineObject = new GameObject( "Machine" );
// The state machine is a component on the parent object, and the two states below are put on its
// child objects.
FiniteStateMachine machine = machineObject.AddComponent<FiniteStateMachine>();
GameObject menuObject = new GameObject( "Menu" );
GameObject playObject = new GameObject( "Play" );
menuObject.transform.SetParent( machineObject.transform );
playObject.transform.SetParent( machineObject.transform );
machine.initialState = menuObject.AddComponent<PrintingState>();
playObject.AddComponent<PrintingState>();
// SendMessage calls the named method on every component of machineObject only, standing in for the
// engine's own calls to Start, Update and FixedUpdate.
machineObject.SendMessage( "Start" );
machineObject.SendMessage( "Update" );
machineObject.SendMessage( "FixedUpdate" );
// "Play" matches the name given to playObject, so the switch goes to the state on that child.
machine.setState( "Play" );
machineObject.SendMessage( "Update" );
machineObject.SendMessage( "FixedUpdate" );
// Switching back uses the state object itself, the component added to menuObject.
machine.setState( machine.initialState );

// Localization: English, or Portuguese where the system language is.
foreach ( TextKey key in Enum.GetValues<TextKey>() ) {
	Console.WriteLine( "strings: " + key + " = " + Strings<TextKey>.Get( key ) );
}

// Pool: idle bullets are reused, and the pool grows when none is idle.
Bullets bullets = new Bullets();
ReusableObjectsFactory<string> pool = bullets.Pool;
pool.Create( "bullet" );
IReusableObject<string> first = pool.RiseReusableObject( "bullet" );
pool.RiseReusableObject( "bullet" );
pool.RiseReusableObject( "bullet" );
first.Deactivate();
// The == test compares references, so it prints True only if the very bullet given back by
// Deactivate is handed out again.
Console.WriteLine( "pool: the bullet put down comes back: " + ( pool.RiseReusableObject( "bullet" ) == first ) );
Console.WriteLine( "pool: live bullets: " + pool.GetLiveNumberOfObjects( "bullet" ) );
pool.DeactivateAll();
Console.WriteLine( "pool: live bullets after DeactivateAll: " + pool.GetLiveNumberOfObjects( "bullet" ) );
// GetNotUsedObjects is called twice and each count is printed, so the two counts can be compared.
Console.WriteLine( "pool: idle bullets taken out: " + pool.GetNotUsedObjects().Count + ", then " + pool.GetNotUsedObjects().Count );

// Memento: the level is saved, changed and restored.
Player player = new Player { Level = 1 };
IMemento saved = player.CreateMemento();
player.Level = 5;
Console.WriteLine( "memento: level before restore: " + player.Level );
// The memento holds a copy of Level taken when it was 1, so this prints 5 before the restore and 1
// after it.
player.SetMemento( saved );
Console.WriteLine( "memento: level after restore: " + player.Level );

// Debug: compiled in by DEBUG_LEVEL_ERROR and UNITY_EDITOR; the failing assert pauses the player.
FrozenDebug.log( "debug: {0} states, {1} texts", 2, 2 );
FrozenDebug.warn( "debug: {0} bullets live", pool.GetLiveNumberOfObjects( "bullet" ) );
FrozenDebug.logError( "debug: an error" );
// Level is back to 1 here, so the condition is false.
FrozenDebug.assert( player.Level > 1, "the player has levelled up" );

enum TextKey { Title, Start }

/// <summary>
/// Each hook prints the name of the game object it sits on, which is Menu or Play.
/// </summary>
class PrintingState : GameState
{
	public override void OnEnter() { Console.WriteLine( "state: " + name + " enter" ); }
	public override void OnExit() { Console.WriteLine( "state: " + name + " exit" ); }
	public override void OnUpdate() { Console.WriteLine( "state: " + name + " update" ); }
	public override void OnFixedUpdate() { Console.WriteLine( "state: " + name + " fixed update" ); }
}

class Bullets : ICreateReusableObject<string>
{
	public readonly ReusableObjectsFactory<string> Pool;
	/// <summary>
	/// The pool gets this creator, and each bullet made by Create keeps a reference to the pool.
	/// </summary>
	public Bullets() { Pool = new ReusableObjectsFactory<string>( this ); }
	public IReusableObject<string> Create( string type ) { return new Bullet( type, Pool ); }
}

class Bullet( string type, ReusableObjectsFactory<string> pool ) : IReusableObject<string>
{
	public string Type { get { return type; } }
	public bool IsActive { get; private set; }
	public void Activate() { IsActive = true; }
	/// <summary>
	/// IsActive is cleared first, and then the bullet hands itself back to the pool it was built
	/// with.
	/// </summary>
	public void Deactivate() { IsActive = false; pool.DownReusableObject( this ); }
}

class Player : IOriginator
{
	public int Level;
	public IMemento CreateMemento() { return new PlayerMemento( Level ); }
	/// <summary>
	/// A memento of another type throws InvalidCastException, and a null memento throws
	/// NullReferenceException when Level is read.
	/// </summary>
	public void SetMemento( IMemento memento ) { Level = ( (PlayerMemento) memento ).Level; }
}

/// <summary>
/// The record's Level is set only at construction, so later changes to the player never reach a
/// saved memento.
/// </summary>
record PlayerMemento( int Level ) : IMemento;
