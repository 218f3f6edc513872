using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the FSMState components on its object and below: the current state's inState each frame, then
/// a change to the mark its checkTransitionCondition returns. A mark with no state changes nothing.
/// </summary>
public class BaseFSManager : MonoBehaviour
{
	public enum StateMark
	{
		Idle,
		Attack,
		Hide,
		Dead,
	}

	public StateMark startState = StateMark.Idle;

	public StateMark currentStateMark { get; private set; }

	private Dictionary<StateMark, FSMState> states = new Dictionary<StateMark, FSMState>();
	private FSMState currentState;

	void Start()
	{
		foreach (FSMState state in GetComponentsInChildren<FSMState>())
		{
			states[state.GetStateMark()] = state;
		}

		ChangeToState(startState);
	}

	void Update()
	{
		if (currentState == null)
			return;

		currentState.inState(this);

		StateMark next = currentState.checkTransitionCondition(this);
		if (next != currentStateMark)
		{
			ChangeToState(next);
		}
	}

	public void ChangeToState(StateMark mark)
	{
		FSMState next;
		if (!states.TryGetValue(mark, out next))
			return;

		if (currentState != null)
		{
			currentState.exitState(this);
		}

		currentState = next;
		currentStateMark = mark;
		currentState.entryState(this);
	}
}
