/*
 * Adds nothing to zbb_dog: it chases Capsule and bites within 2 units.
 */
using UnityEngine;

public class zbb_boss : zbb_dog {}
