/*
 * Enum listing two extrude choices: Vertical and MeshNormal.
 */
using UnityEngine;

public enum ExtrudeMethod
{
	Vertical,
	MeshNormal
}
