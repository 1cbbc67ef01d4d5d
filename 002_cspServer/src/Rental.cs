/*
 * Plain holder pairing a TimeSpan duration with an integer multiplier.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class Rental {
	public TimeSpan time;
	public int multiplier;
}
