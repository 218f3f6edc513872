/*
 * Dead state for the cannon: on entry it plays the cannon's death particle effect. It adds no
 * transition of its own, deferring to the base state.
 */
using UnityEngine;

public class AICannon_Dead : FSMState
{
    private AICannon aiCannon;

    public override BaseFSManager.StateMark GetStateMark()
    {
        return BaseFSManager.StateMark.Dead;
    }

    public override void entryState(BaseFSManager fsmManager)
    {
        base.entryState(fsmManager);

        // Looked up on each entry rather than cached ahead, since entry is the first point this
        // state runs.
        aiCannon = GetComponentInParent<AICannon>();

        aiCannon.deadParticleEffect.Play();
    }

    public override void inState(BaseFSManager fsmManager)
    {
        base.inState(fsmManager);
    }

    public override void exitState(BaseFSManager fsmManager)
    {
        base.exitState(fsmManager);
    }

    public override BaseFSManager.StateMark checkTransitionCondition(BaseFSManager fsmManager)
    {
        // No exit condition here; whatever the base returns decides.
        return base.checkTransitionCondition(fsmManager);
    }
}
