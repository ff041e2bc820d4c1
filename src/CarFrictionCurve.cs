/*
 * Groups grip, grip range, drift and drift slope as one serializable set, so it can be edited as a
 * unit.
 */
using System;
using UnityEngine;

[Serializable]
public class CarFrictionCurve
{
	public float 							grip		;
	public float 							gripRange	;
	public float							drift		;
	public float							driftSlope	;
}
