using UnityEngine;

/// <summary>
/// A touch joystick; this PC build hides the joysticks and reads none of their input.
/// </summary>
public class JoyStick : MonoBehaviour
{
}
