/*
 * Idle state: the cannon waits until the Player comes within the Attack component's
 * attackDistance, then requests the Attack state.
 */
using UnityEngine;

public class AICannon_Idle : FSMState
{
    private Player player;
    private Attack attack; 
    private bool nearEnough;

    public override BaseFSManager.StateMark GetStateMark()
    {
        return BaseFSManager.StateMark.Idle;
    }

    public override void entryState(BaseFSManager fsmManager)
    {
        base.entryState(fsmManager);

        attack = GetComponentInParent<Attack>();
        player = FindObjectOfType(typeof(Player)) as Player;
        // Cleared on every entry because the flag latches. Returning here from Attack starts fresh
        // instead of bouncing straight back.
        nearEnough = false;
    }

    public override void inState(BaseFSManager fsmManager)
    {
        base.inState(fsmManager);

        // Distance is measured from the Attack component's transform, not from this state's
        // object.
        float dis = Vector3.Distance(player.transform.position, attack.transform.position);

        if (dis < attack.attackDistance)
        {
            nearEnough = true;
        }
    }

    public override void exitState(BaseFSManager fsmManager)
    {
        base.exitState(fsmManager);
    }

    public override BaseFSManager.StateMark checkTransitionCondition(BaseFSManager fsmManager)
    {
        if (nearEnough)
        {
            // Attack re-arms nearEnough itself and widens the exit range, so Idle and Attack do
            // not alternate every frame.
            return BaseFSManager.StateMark.Attack;
        }

        return base.checkTransitionCondition(fsmManager);
    }
}
