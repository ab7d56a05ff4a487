/*
 * Maps Indext's distance from FormStart onto another range: 5 in 0..10 mapped to 100..200 gives
 * 150, and so does -5.
 */
using UnityEngine;

public static class ZMathf
{
	public static float FloatToFloat(float FormStart, float FormEnd, float ToStart, float ToEnd, float Indext)
	{
		float FormDistance = (FormEnd - FormStart);
		float FormD = Mathf.Abs(Indext - FormStart) / Mathf.Abs(FormDistance);
		
		
		float ToDistance = ToEnd - ToStart;
		float ToD = ToDistance * FormD;
		
		return ToStart + ToD;
		
	}
}
