/*
 * Serializable enum of opened, closed and transition states, numbered Closed 0 through Help_Closed
 * 7.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable()]
public enum SettingsFlags
{
	Closed,
	Closing,
	Opened,
	Opening,
	TScore_Opened,
	TScore_Closed,
	Help_Opened,
	Help_Closed,
}
