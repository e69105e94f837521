// Stand-in for Standard Assets' on-screen Joystick: an empty component, as nothing here touches it.
using UnityEngine;

public class Joystick : MonoBehaviour
{
}
