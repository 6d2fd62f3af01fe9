// Stand-in for the third-party VariableJoystick touch-joystick asset (not on any registry): the host
// sets Direction where a touch would drag the stick.
using UnityEngine;

public class VariableJoystick : MonoBehaviour
{
    /// <summary>The stick's deflection, each axis from -1 to 1.</summary>
    public Vector2 Direction { get; set; }
}
