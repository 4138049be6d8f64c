/*
 * Serializable three-state enum giving left, right or steady movement.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable()]
public enum CarMovingDir
{
	MovingLeft,
	MovingRight,
	Steady
}
