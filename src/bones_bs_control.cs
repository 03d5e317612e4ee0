/*
 * Reuses bones_zb_control's one-time ragdoll switch unchanged, adding nothing of its own.
 */
using UnityEngine;

public class bones_bs_control : bones_zb_control {}
