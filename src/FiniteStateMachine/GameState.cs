/*
 * Base class for states that FiniteStateMachine drives. The machine sets FSM during its Start, so
 * FSM is null until then.
 */
using UnityEngine;

namespace FrozenFramework.FiniteStateMachine
{
	public abstract class GameState : MonoBehaviour
	{
	
		private FiniteStateMachine fsm;
		
		public FiniteStateMachine FSM {
			get { 
				return fsm; }	
		}
		
		public void setFSM( FiniteStateMachine newFSM ) {
			fsm = newFSM;
		}
		
		public abstract void OnEnter();
		public abstract void OnExit();
		public abstract void OnUpdate();
		public abstract void OnFixedUpdate();
		
	}
}
