using System;
using UnityEngine;

namespace WM.MessageBus
{
  /// <summary>
  /// Pixel edits on textures that may be shared atlases: the edit goes to a copy.
  /// </summary>
  public static class AtlasUtil
  {
    /// <summary>
    /// A copy of the texture, pixel for pixel, changed by edit; the source stays as it was.
    /// </summary>
    public static Texture2D GetAtlasCopy(Texture2D source, Action<Texture2D> edit) {
      Texture2D copy = new Texture2D(source.width, source.height);
      for (int y = 0; y < source.height; y++) {
        for (int x = 0; x < source.width; x++) {
          copy.SetPixel(x, y, source.GetPixel(x, y));
        }
      }
      edit(copy);
      copy.Apply();
      return copy;
    }

    /// <summary>
    /// Converts every pixel's colour from sRGB to linear, keeping its alpha.
    /// </summary>
    public static void Srgb2LinearSkyboxPixels(Texture2D tile) {
      for (int y = 0; y < tile.height; y++) {
        for (int x = 0; x < tile.width; x++) {
          Color c = tile.GetPixel(x, y);
          tile.SetPixel(x, y, new Color(ToLinear(c.r), ToLinear(c.g), ToLinear(c.b), c.a));
        }
      }
      tile.Apply();
    }

    static float ToLinear(float c) {
      return c <= 0.04045f ? c / 12.92f : Mathf.Pow((c + 0.055f) / 1.055f, 2.4f);
    }
  }
}
