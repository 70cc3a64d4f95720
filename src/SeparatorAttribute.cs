/*
 * Property attribute holding a title string, which the parameterless constructor leaves empty.
 */
using UnityEngine;

public class SeparatorAttribute : PropertyAttribute {
	
	public readonly string title;

	public SeparatorAttribute(){
		title = string.Empty;
	}

	public SeparatorAttribute (string _title) {
		title = _title;
	}
}
