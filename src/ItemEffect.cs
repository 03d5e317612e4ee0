/*
 * Enum of three item effect choices: Pulsing, Fade or None.
 */
using UnityEngine;

public enum ItemEffect
{
	Pulsing,
	Fade,
	None
}
