/*
 * Empty BaseFSManager subclass, giving the tank's state machine its own component type.
 */
using UnityEngine;

public class AITankFSM : BaseFSManager
{
}
