using UnityEngine;

/// <summary>
/// Brush strokes on a texture's pixels; the caller applies the texture afterwards.
/// </summary>
[System.Serializable]
public class Drawing
{
	/// <summary>
	/// Paints a round dab of diameter brushWidth pixels centred on pixelUV. Each pixel is blended
	/// toward color by 1 - (distance / radius) ^ hardness, so a larger hardness keeps full strength
	/// nearer the rim. Pixels outside the texture are skipped.
	/// </summary>
	public static void Paint (Vector2 pixelUV, float brushWidth, Color color, float hardness, Texture2D tex)
	{
		// A brush narrower than a pixel still paints the pixel under it.
		float radius = Mathf.Max (brushWidth / 2, 0.5f);
		int xMin = (int)(pixelUV.x - radius);
		int xMax = (int)(pixelUV.x + radius);
		int yMin = (int)(pixelUV.y - radius);
		int yMax = (int)(pixelUV.y + radius);
		for (int x = xMin; x <= xMax; x++) {
			if (x < 0 || x >= tex.width)
				continue;
			for (int y = yMin; y <= yMax; y++) {
				if (y < 0 || y >= tex.height)
					continue;
				float dx = x - pixelUV.x;
				float dy = y - pixelUV.y;
				float distance = Mathf.Sqrt (dx * dx + dy * dy);
				if (distance > radius)
					continue;
				float strength = Mathf.Clamp01 (1 - Mathf.Pow (distance / radius, hardness)) * color.a;
				tex.SetPixel (x, y, Color.Lerp (tex.GetPixel (x, y), color, strength));
			}
		}
	}
}
