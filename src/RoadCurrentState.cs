/*
 * On/off road state; values start at 1, so the zero default matches neither member.
 */
using UnityEngine;

public enum RoadCurrentState
{
	OFF = 1,
	ON = 2,
}
