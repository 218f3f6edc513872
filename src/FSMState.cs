using UnityEngine;

/// <summary>
/// One state of a BaseFSManager; checkTransitionCondition returns the mark to change to, its own to stay.
/// </summary>
public abstract class FSMState : MonoBehaviour
{
	public abstract BaseFSManager.StateMark GetStateMark();

	public virtual void entryState(BaseFSManager fsmManager)
	{
	}

	public virtual void inState(BaseFSManager fsmManager)
	{
	}

	public virtual void exitState(BaseFSManager fsmManager)
	{
	}

	public virtual BaseFSManager.StateMark checkTransitionCondition(BaseFSManager fsmManager)
	{
		return GetStateMark();
	}
}
