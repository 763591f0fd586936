using System;
using UnityEngine;

/// <summary>
/// Preset challenge layouts, sixteen rows of sixteen positions; only enemyPos is filled here.
/// </summary>
public static class ChallengeCrrmArrays
{
	public static Vector2[][] normalPos;
	public static Vector2[][] enemyPos;
	static ChallengeCrrmArrays()
	{
		Vector2[][] array = new Vector2[16][];
		Vector2[][] array2 = array;
		Vector2[] array3 = new Vector2[16];
		array3[0] = new Vector2(17.63f, 15.11f);
		array3[1] = new Vector2(24.061f, 34.27f);
		array3[2] = new Vector2(24.40409f, 31.35919f);
		array3[3] = new Vector2(24.746182f, 28.448372f);
		array3[4] = new Vector2(25.08827f, 25.537552f);
		array3[5] = new Vector2(25.430363f, 22.626734f);
		array3[6] = new Vector2(25.772451f, 19.715918f);
		array3[7] = new Vector2(26.114544f, 16.805098f);
		array3[8] = new Vector2(26.456635f, 13.89428f);
		array3[9] = new Vector2(26.798727f, 10.983462f);
		array3[10] = new Vector2(27.140819f, 8.0726442f);
		array3[11] = new Vector2(27.482908f, 5.1618257f);
		array3[12] = new Vector2(27.825f, 2.2510068f);
		array3[13] = new Vector2(27.562195f, 13.05272f);
		array3[14] = new Vector2(24.736225f, 27.146725f);
		array3[15] = new Vector2(21.05269f, 36.57466f);
		array2[0] = array3;
		Vector2[][] array4 = array;
		Vector2[] array5 = new Vector2[16];
		array5[0] = new Vector2(24.162f, 32.447f);
		array5[1] = new Vector2(24.505095f, 29.536182f);
		array5[2] = new Vector2(24.84719f, 26.625365f);
		array5[3] = new Vector2(25.189283f, 23.714544f);
		array5[4] = new Vector2(25.531376f, 20.803726f);
		array5[5] = new Vector2(25.873468f, 17.892908f);
		array5[6] = new Vector2(26.21556f, 14.982091f);
		array5[7] = new Vector2(26.557653f, 12.071273f);
		array5[8] = new Vector2(26.899742f, 9.1604538f);
		array5[9] = new Vector2(27.241835f, 6.249636f);
		array5[10] = new Vector2(27.583927f, 3.3388174f);
		array5[11] = new Vector2(27.92602f, 0.427999f);
		array5[12] = new Vector2(25.912f, 7.293f);
		array5[13] = new Vector2(44.077f, 5.097f);
		array5[14] = new Vector2(27.223f, 9.467f);
		array5[15] = new Vector2(20.45f, 29.371f);
		array4[1] = array5;
		// Angles in degrees, one per row; rows 0 and 1 are fixed above, so the loop reads only
		// entries 2 to 15.
		double[] d = new double[16]
		{
			17.44000053405762, 17.44000053405762, 17.519999504089355, 17.600000381469727, 17.680000305175781, 17.760000228881836, 17.839999389648438, 17.920000076293945, 18, 18.079999923706055,
			18.160001754760742, 18.239999771118164, 18.31999969482422, 18.399999618530273, 18.55179977416992, 18.403600692749023
		};
		Vector2[][] array6 = array;
		double[] obj = d;
		for (int num = 2; num < 16; num++)
		{
			Vector2[] array7 = new Vector2[16];
			array7[0] = new Vector2(17.44f, 32.45f);
			// Converts degrees to radians and scales by 7.86 for the horizontal offset of slot 1.
			double num2 = Math.Sin(obj[num] * 6.2831853071795862 / 360.0) * 7.8599998950958256;
			// Slot 1 swings on an arc from (17.44, 32.45): x shifts by -7.86 sin a, y by 7.313 (1
			// - cos a); at a = 18 degrees roughly (15.01, 32.81). The string round trip rounds the
			// double to float precision.
			array7[1] = new Vector2(Convert.ToSingle(float.Parse(Convert.ToString(17.44f - num2))), Convert.ToSingle(float.Parse(Convert.ToString(32.45f + (7.313f - 7.313f * Math.Cos(obj[num] * 6.2831853071795862 / 360.0))))));
			array7[2] = new Vector2(24.61f, 24.48f);
			array7[3] = new Vector2(24.72f, 19.44f);
			array7[4] = new Vector2(25.43f, 16.68f);
			array7[5] = new Vector2(25.62f, 13.88f);
			array7[6] = new Vector2(26.56f, 9.9f);
			array7[7] = new Vector2(26.83f, 7.08f);
			array7[8] = new Vector2(27.14f, 4.26f);
			array7[9] = new Vector2(27.45f, 1.44f);
			array7[10] = new Vector2(27.73444f, -2.75542f);
			array7[11] = new Vector2(28.02f, -1.41f);
			array7[12] = new Vector2(25.21f, 15.45f);
			array7[13] = new Vector2(22.19445f, 26.38556f);
			array7[14] = new Vector2(18.984501f, 35.435558f);
			array7[15] = new Vector2(24.17f, 8.76f);
			array6[num] = array7;
		}
		enemyPos = array;
	}
}
