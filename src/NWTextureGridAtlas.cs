/*
 * Splits a texture into equal columns and rows and returns the UV rectangle for a cell index.
 * Cells are counted left to right starting from the top row, while UV coordinates start at the
 * bottom left.
 */
using UnityEngine;

public class NWTextureGridAtlas {
	public NWTextureGridAtlas(Texture tileTexture, int numCols, int numRows) {
		this.texture = tileTexture;
		this.columns = numCols;
		this.rows = numRows;
		this.unit = new Vector2(1.0f / this.columns, 1.0f / this.rows);
	}

	public Texture texture {
		get;
		private set;
	}

	public int columns {
		get;
		private set;
	}

	public int rows {
		get;
		private set;
	}

	public Vector2 unit {
		get;
		private set;
	}

	public UVRect[] grid {
		get;
		private set;
	}

	public struct UVRect {
		public Vector2 bottomLeft;
		public Vector2 topRight;
	}

	public UVRect GetUVRect(int index) {
		UVRect uv;
		uv = new UVRect();
		uv.bottomLeft = GetUVOrigin(index);
		uv.topRight = uv.bottomLeft + this.unit;
		return uv;
	}

	private Vector2 GetUVOrigin(int index) {
		Vector2 origin = Vector2.zero;

		if(index < (this.columns * this.rows)) {
			int row = index / this.columns;
			int col = index % this.columns;
			// With 4 columns and 2 rows the unit is (0.25, 0.5): index 5 is row 1, col 1, giving
			// origin (0.25, 0) and top right (0.5, 0.5); any index of 8 or more gets origin (0,
			// 0).
			origin = new Vector2(col * this.unit.x, 1.0f - ((row + 1) * this.unit.y));	// Texture also UV origin is BOTTOM LEFT
		}
		return origin;
	}
}
