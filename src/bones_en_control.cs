/*
 * Reuses bones_zb_control's one-time ragdoll switch as it is, with no members added.
 */
using UnityEngine;

public class bones_en_control : bones_zb_control {}
