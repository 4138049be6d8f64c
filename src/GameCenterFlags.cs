/*
 * Serializable two-value enum: ButtonClicked is 0 and MsgOk is 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable()]
public enum GameCenterFlags
{
	ButtonClicked,
	MsgOk
}
