/*
 * Attack state for the cannon: it turns on the Attack component and aims at the Player every
 * update. It hands back to Idle once the player moves out past 1.1 times the attack distance.
 */
using UnityEngine;

public class AICannon_Attack : FSMState
{
    private Player player;
    private Attack attack;
    private bool nearEnough;
    private AICannon aiCannon;

    public override BaseFSManager.StateMark GetStateMark()
    {
        return BaseFSManager.StateMark.Attack;
    }

    public override void entryState(BaseFSManager fsmManager)
    {
        base.entryState(fsmManager);

        aiCannon = GetComponentInParent<AICannon>();
        attack = GetComponentInParent<Attack>();
        player = FindObjectOfType(typeof(Player)) as Player;

        attack.attack = true;
        // Starts true so that a transition check made before the first inState keeps the cannon in
        // Attack.
        nearEnough = true;
    }

    public override void inState(BaseFSManager fsmManager)
    {
        base.inState(fsmManager);
        
        aiCannon.AimToTarget(player.transform);

        float dis = Vector3.Distance(player.transform.position, attack.transform.position);

        // The 1.1 factor adds slack to the range Idle and Hide use to enter Attack. With
        // attackDistance 10, the cannon starts attacking under 10 but only stops at 11 or more, so
        // it does not flicker at the edge.
        if (dis < attack.attackDistance*1.1f)
        {
            nearEnough = true;   
        }
        else
        {
            nearEnough = false;
        }
    }

    public override void exitState(BaseFSManager fsmManager)
    {
        base.exitState(fsmManager);

        // Turns firing off on every exit, so Idle never inherits an active attack.
        attack.attack = false;
    }

    public override BaseFSManager.StateMark checkTransitionCondition(BaseFSManager fsmManager)
    {
        if (!nearEnough)
        {
            return BaseFSManager.StateMark.Idle;
        }

        return base.checkTransitionCondition(fsmManager);
    }
}
