/*
 * AI tank set up from "aitank" data. In the editor it draws its two distance radii. On death it
 * enters Dead, scores a point and plays a sound.
 */
using UnityEngine;

public class AITank : Tank
{
    public float discoverDistance;
    public float stopChaseDistance;

    private void Start()
    {
        InitTank();
        LoadData("aitank");
    }

    void OnDrawGizmosSelected()
    {
        // Draws two spheres, yellow for discoverDistance and blue for stopChaseDistance, only
        // while the object is selected.
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, discoverDistance);
        Gizmos.color = Color.blue;
        Gizmos.DrawWireSphere(transform.position, stopChaseDistance);
    }

    public void OnDead()
    {
        GetComponent<BaseFSManager>().ChangeToState(BaseFSManager.StateMark.Dead);
        logic.AddScore(1);

        // The sound is optional; a tank with none assigned still dies and scores.
        if (tankExposeSound)
        {
            tankExposeSound.Play();
        }
    }

    public void OnPause()
    {

    }
}
