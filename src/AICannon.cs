/*
 * Tank set up from "aicannon" data; dying switches its state machine to Dead and adds one point.
 */
using UnityEngine;

public class AICannon : Tank
{
    private void Start()
    {
        InitTank();
        LoadData("aicannon");
    }

    public void OnDead()
    {
        GetComponent<BaseFSManager>().ChangeToState(BaseFSManager.StateMark.Dead);
        logic.AddScore(1);
    }

    public void OnPause()
    {

    }
}
