/*
 * Empty BaseFSManager subclass, giving the cannon's state machine its own component type.
 */
using UnityEngine;

public class AICannonFSM : BaseFSManager
{
}
