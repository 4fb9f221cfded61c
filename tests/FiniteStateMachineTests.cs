/*
 * Tests a state machine component on a stub GameObject by building child objects under the
 * machine's transform, some carrying a RecordingState, then driving it with SendMessage as the
 * engine would. Every RecordingState writes into the test's one events list, so the asserts check
 * the order of enter, exit, update and fixed update calls. The cases expect Start to register
 * states by name and enter the initial state, setState to exit the old state before entering the
 * new one, an unknown name to throw KeyNotFoundException, and two states sharing a name to make
 * Start throw ArgumentException.
 */
using System;
using System.Collections.Generic;
using FrozenFramework.FiniteStateMachine;
using UnityEngine;
using Xunit;

public class FiniteStateMachineTests
{
	private class RecordingState : GameState
	{
		/// <summary>
		/// AddChild sets this to the test's own list, so calls from all states land in one list in
		/// the order they happen.
		/// </summary>
		public List<string> Events;
		public override void OnEnter() { Events.Add( name + " enter" ); }
		public override void OnExit() { Events.Add( name + " exit" ); }
		public override void OnUpdate() { Events.Add( name + " update" ); }
		public override void OnFixedUpdate() { Events.Add( name + " fixed update" ); }
	}

	private readonly List<string> events = new List<string>();
	private readonly GameObject machineObject = new GameObject( "Machine" );
	private readonly FiniteStateMachine machine;

	public FiniteStateMachineTests() {
		machine = machineObject.AddComponent<FiniteStateMachine>();
	}

	private GameObject AddChild( string name, Transform parent, bool withState = true ) {
		GameObject child = new GameObject( name );
		child.transform.SetParent( parent );
		if ( withState ) {
			child.AddComponent<RecordingState>().Events = events;
		}
		return child;
	}

	[Fact]
	public void StartRegistersDirectChildStatesAndEntersInitialState() {
		GameObject idle = AddChild( "Idle", machineObject.transform );
		AddChild( "Plain", machineObject.transform, false );
		// Nested hangs under Run rather than under the machine, and Plain has no state, so neither
		// appears in the expected keys.
		AddChild( "Nested", AddChild( "Run", machineObject.transform ).transform );
		machine.initialState = idle.GetComponent<GameState>();

		machineObject.SendMessage( "Start" );

		Assert.Equal( new[] { "Idle", "Run" }, machine.GameStateList.Keys );
		Assert.Same( machine, machine.initialState.FSM );
		Assert.Same( machine.initialState, machine.CurrentState );
		// Start enters only the initial state; Run is registered but not entered.
		Assert.Equal( new[] { "Idle enter" }, events );
	}

	[Fact]
	public void UpdatesReachTheCurrentStateAndSetStateExitsBeforeEntering() {
		machine.initialState = AddChild( "Idle", machineObject.transform ).GetComponent<GameState>();
		AddChild( "Run", machineObject.transform );
		machineObject.SendMessage( "Start" );

		machine.setState( "Run" );
		machineObject.SendMessage( "Update" );
		machineObject.SendMessage( "FixedUpdate" );

		Assert.Equal( new[] { "Idle enter", "Idle exit", "Run enter", "Run update", "Run fixed update" }, events );
		Assert.Throws<KeyNotFoundException>( () => machine.setState( "Missing" ) );
	}

	[Fact]
	public void TwoChildStatesOfOneNameMakeStartThrow() {
		machine.initialState = AddChild( "Idle", machineObject.transform ).GetComponent<GameState>();
		AddChild( "Idle", machineObject.transform );

		// The second Idle clashes with the first when Start registers them by name.
		Assert.Throws<ArgumentException>( () => machineObject.SendMessage( "Start" ) );
	}
}
