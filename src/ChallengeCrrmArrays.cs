/*
 * Builds, in a static constructor, a jagged table of 16 rows of 16 two-dimensional points, so it
 * is ready on first use of the class. Rows 0 and 1 are written point by point. Rows 2 to 15 share
 * the same fixed points except index 1, which is computed from that row's angle. The finished
 * table is stored in enemyPos.
 */
using System;
using UnityEngine;

public static class ChallengeCrrmArrays
{
	public static Vector2[][] normalPos;
	public static Vector2[][] enemyPos;
	static ChallengeCrrmArrays()
	{
		// Each row array is filled in full before it is stored, and every one of the 16 rows gets
		// 16 entries.
		Vector2[][] rows = new Vector2[16][];
		Vector2[] row0 = new Vector2[16];
		row0[0] = new Vector2(17.63f, 15.11f);
		row0[1] = new Vector2(24.061f, 34.27f);
		row0[2] = new Vector2(24.40409f, 31.35919f);
		row0[3] = new Vector2(24.746182f, 28.448372f);
		row0[4] = new Vector2(25.08827f, 25.537552f);
		row0[5] = new Vector2(25.430363f, 22.626734f);
		row0[6] = new Vector2(25.772451f, 19.715918f);
		row0[7] = new Vector2(26.114544f, 16.805098f);
		row0[8] = new Vector2(26.456635f, 13.89428f);
		row0[9] = new Vector2(26.798727f, 10.983462f);
		row0[10] = new Vector2(27.140819f, 8.0726442f);
		row0[11] = new Vector2(27.482908f, 5.1618257f);
		row0[12] = new Vector2(27.825f, 2.2510068f);
		row0[13] = new Vector2(27.562195f, 13.05272f);
		row0[14] = new Vector2(24.736225f, 27.146725f);
		row0[15] = new Vector2(21.05269f, 36.57466f);
		rows[0] = row0;
		Vector2[] row1 = new Vector2[16];
		row1[0] = new Vector2(24.162f, 32.447f);
		row1[1] = new Vector2(24.505095f, 29.536182f);
		row1[2] = new Vector2(24.84719f, 26.625365f);
		row1[3] = new Vector2(25.189283f, 23.714544f);
		row1[4] = new Vector2(25.531376f, 20.803726f);
		row1[5] = new Vector2(25.873468f, 17.892908f);
		row1[6] = new Vector2(26.21556f, 14.982091f);
		row1[7] = new Vector2(26.557653f, 12.071273f);
		row1[8] = new Vector2(26.899742f, 9.1604538f);
		row1[9] = new Vector2(27.241835f, 6.249636f);
		row1[10] = new Vector2(27.583927f, 3.3388174f);
		row1[11] = new Vector2(27.92602f, 0.427999f);
		row1[12] = new Vector2(25.912f, 7.293f);
		row1[13] = new Vector2(44.077f, 5.097f);
		row1[14] = new Vector2(27.223f, 9.467f);
		row1[15] = new Vector2(20.45f, 29.371f);
		rows[1] = row1;
		// Angles in degrees, indexed by row. The loop reads entries 2 to 15.
		double[] angles = new double[16]
		{
			17.44000053405762, 17.44000053405762, 17.519999504089355, 17.600000381469727, 17.680000305175781, 17.760000228881836, 17.839999389648438, 17.920000076293945, 18, 18.079999923706055,
			18.160001754760742, 18.239999771118164, 18.31999969482422, 18.399999618530273, 18.55179977416992, 18.403600692749023
		};
		for (int i = 2; i < 16; i++)
		{
			Vector2[] row = new Vector2[16];
			row[0] = new Vector2(17.44f, 32.45f);
			// The x offset is sin(angle) times 7.86. For angle 18, sin is about 0.309, giving an
			// offset of about 2.43 and x of about 15.01.
			double offsetX = Math.Sin(angles[i] * Math.PI / 180.0) * 7.8599998950958256;
			// y rises by 7.313 times (1 - cos(angle)), which is about 0.358 at 18 degrees, giving
			// about 32.81. Both coordinates pass through a string and are parsed back to float
			// under the same current culture.
			row[1] = new Vector2(float.Parse(Convert.ToString(17.44f - offsetX)), float.Parse(Convert.ToString(32.45f + (7.313f - 7.313f * Math.Cos(angles[i] * Math.PI / 180.0)))));
			row[2] = new Vector2(24.61f, 24.48f);
			row[3] = new Vector2(24.72f, 19.44f);
			row[4] = new Vector2(25.43f, 16.68f);
			row[5] = new Vector2(25.62f, 13.88f);
			row[6] = new Vector2(26.56f, 9.9f);
			row[7] = new Vector2(26.83f, 7.08f);
			row[8] = new Vector2(27.14f, 4.26f);
			row[9] = new Vector2(27.45f, 1.44f);
			row[10] = new Vector2(27.73444f, -2.75542f);
			row[11] = new Vector2(28.02f, -1.41f);
			row[12] = new Vector2(25.21f, 15.45f);
			row[13] = new Vector2(22.19445f, 26.38556f);
			row[14] = new Vector2(18.984501f, 35.435558f);
			row[15] = new Vector2(24.17f, 8.76f);
			rows[i] = row;
		}
		enemyPos = rows;
	}
}
