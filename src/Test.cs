/*
 * Runs a recursive four-direction flood fill over a jagged int grid at start-up, logging each cell
 * connected to the start cell with the same value.
 */
using UnityEngine;

public class Test : MonoBehaviour {

	void FloodFillCell(int[][] array, int[][] arraySign, int x, int y, int targetValue) {
		if(null == array || null == arraySign) {
			return;
		}
		// Columns are bounded by row 0's length, so all rows must be at least that long.
		if(x<0 || x >=array.Length || y<0 || y>=array[0].Length) {
			return;
		}
		if(0 != arraySign[x][y]) {
			return;
		}

		// Marking before the value test means a non-matching neighbour is visited once and never
		// recursed from.
		arraySign[x][y] = 1;
		if(array[x][y] != targetValue) {
			return;
		}

		FloodFillCell(array, arraySign, x+1, y, targetValue);
		FloodFillCell(array, arraySign, x-1, y, targetValue);
		FloodFillCell(array, arraySign, x, y-1, targetValue);
		FloodFillCell(array, arraySign, x, y+1, targetValue);
		Debug.Log(x + " " + y);
	}

	void FloodFill(int[][] array, int x, int y) {
		if(null == array) {
			return;
		}
		if(x<0 || x >=array.Length || y<0 || y>=array[0].Length) {
			return;
		}
		int rowLen = array.Length;
		int colLen = array[0].Length;
		int[][] arraySign = new int[rowLen][];
		for(int i=0; i < rowLen; i++) {
			arraySign[i] = new int[colLen];
			for(int j=0; j < colLen; j++) {
				arraySign[i][j] = 0;
			}
		}
		FloodFillCell(array, arraySign, x, y, array[x][y]);
	}

	void Start() {
		int[][] grid = new int[][] {
			new int[] {1, 3, 2, 3, 5, 1},
			new int[] {2, 4, 4, 1, 3, 3},
			new int[] {4, 1, 4, 2, 4, 4},
			new int[] {2, 4, 4, 4, 4, 3},
			new int[] {5, 4, 2, 1, 1, 3},
		};
		// Cell (3,2) holds 4, so the ten connected 4s, such as (2,2) and (2,5), are logged, but
		// the isolated 4 at (2,0) is not.
		FloodFill(grid, 3, 2);
	}
}
