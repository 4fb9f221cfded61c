/*
 * Runs one GameState at a time. At Start it registers the GameState component of each direct child
 * by object name, links each one back to this machine, then enters initialState. Update and
 * FixedUpdate pass through to the current state, and setState exits the old state before entering
 * the new one.
 */
using UnityEngine;
using System.Collections.Generic;

namespace FrozenFramework.FiniteStateMachine
{
	public class FiniteStateMachine : MonoBehaviour {
	
		public	GameState 	initialState;
		private GameState 	currentState;
		public Dictionary<string, GameState> GameStateList = new Dictionary<string, GameState>();
		
		public GameState CurrentState {
			get { 
				return currentState; 
			}	
		}
		
		void Start() {
			hookStates();
		}
		
		void Update() {
			if( currentState != null ) {
				currentState.OnUpdate();
			}
		}
		
		void FixedUpdate() {
			if( currentState != null ) {
				currentState.OnFixedUpdate();
			}
		}
			
		public void 	setState( GameState state ) {
			if( currentState != null ) {
				currentState.OnExit();
			} else {
				// first running
			}
			
			currentState = state;
			// currentState is assigned first, so CurrentState already returns the new state inside
			// its OnEnter.
			currentState.OnEnter();
		}
		
		public void setState( string stateName ) {
			// The Dictionary indexer throws KeyNotFoundException for a name with no registered
			// child state.
			setState( GameStateList[ stateName ] );
		}	
		
		private void hookStates() {
		
			for ( int i = 0; i < transform.GetChildCount() ; i++ ) {
			
				GameState tmpGameState = transform.GetChild( i ).GetComponent<GameState>();
				if ( tmpGameState != null ) {
					tmpGameState.setFSM( this );
					// Two children with the same name make Add throw, because keys must be unique.
					GameStateList.Add( tmpGameState.name, tmpGameState );
				}
				
			}
			
			setState( initialState );
			
		}
		
	}
}
