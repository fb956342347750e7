// Plain stand-in for the car controller asset on the player's car: only canControl is used.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
	public bool canControl;
}
