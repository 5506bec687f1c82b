/*
 * Each frame maps the quality level to a global shader LOD cap and writes it only when it changes:
 * for example, level 2 gives 300.
 */
using UnityEngine;

/// <summary>
/// Example script showing a way to scale the Max LOD of shaders depending on the graphics quality setting.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/Examples/Shader Quality")]
public class ShaderQuality : MonoBehaviour
{
	int mCurrent = 600;

	void Update ()
	{
		int max = (QualitySettings.GetQualityLevel() + 1) * 100;
		if (mCurrent != max)
		{
			mCurrent = max;
			Shader.globalMaximumLOD = mCurrent;
		}
	}
}
