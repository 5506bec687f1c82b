/*
 * Toggles two assigned lights through parameterless methods and supplies its own help text for the
 * sample.
 */
using UnityEngine;

public class ToolboxFingerEventsSample : SampleBase
{
	public Light light1;
	public Light light2;
	
	/// <summary>
	/// Inverts the current enabled state, so repeated calls alternate between on and off.
	/// </summary>
	void ToggleLight1()
	{
		light1.enabled = !light1.enabled;
	}
	
	void ToggleLight2()
	{
		light2.enabled = !light2.enabled;
	}

	protected override string GetHelpText()
	{
		return "This sample demonstrates the use of the toolbox scripts TBFingerDown and TBFingerUp. "+
				"It also shows how you can use the message target property to turn the light on & off.";
	}
}
