/*
 * Enum of four off-mesh link move choices, from Teleport to Curve.
 */
using UnityEngine;

public enum OffMeshLinkMoveMethod
{
	Teleport,
	NormalSpeed,
	Parabola,
	Curve
}
