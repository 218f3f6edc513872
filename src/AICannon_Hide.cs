/*
 * Hide state: each update it measures the player's distance from the Attack component. Once the
 * player is inside attackDistance it requests Attack. Its logic matches the Idle state.
 */
using UnityEngine;

public class AICannon_Hide : FSMState
{
    private Player player;
    private Attack attack;
    private bool nearEnough;

    public override BaseFSManager.StateMark GetStateMark()
    {
        return BaseFSManager.StateMark.Hide;
    }

    public override void entryState(BaseFSManager fsmManager)
    {
        base.entryState(fsmManager);

        attack = GetComponentInParent<Attack>();
        player = FindObjectOfType(typeof(Player)) as Player;
        // Reset on entry because the flag latches: inState only ever sets it true, never back to
        // false.
        nearEnough = false;
    }

    public override void inState(BaseFSManager fsmManager)
    {
        base.inState(fsmManager);

        float dis = Vector3.Distance(player.transform.position, attack.transform.position);

        // Strict less-than, so a player exactly at attackDistance does not trigger Attack. Attack
        // itself only exits beyond 1.1 times this.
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
            // Requested on the next check after the player comes within range, even if the player
            // has moved out again since.
            return BaseFSManager.StateMark.Attack;
        }

        return base.checkTransitionCondition(fsmManager);
    }
}
