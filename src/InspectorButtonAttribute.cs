/*
 * Field attribute that carries a method name and a button width.
 */
using UnityEngine;
using System;

[AttributeUsage(AttributeTargets.Field)]
public class InspectorButtonAttribute : PropertyAttribute
{
	public static float kDefaultButtonWidth = 150;
	
	public readonly string MethodName;

	/// <summary>
	/// The width is copied from kDefaultButtonWidth when each attribute is built, so changing the
	/// static later affects only attributes created afterwards.
	/// </summary>
	private float _buttonWidth = kDefaultButtonWidth;

	public InspectorButtonAttribute(string MethodName)
	{
		this.MethodName = MethodName;
	}
	public float ButtonWidth {
		get { return _buttonWidth; }
		set { _buttonWidth = value;}
	}
}
