/*
 * Direction values where Cardinal (3) is Horizontal | Vertical, EightWay is 7, and adding bit 8
 * gives each sweep variant.
 */
namespace DORTATIA.Config {
	public enum MoveDirection {
		Invalid,
		Horizontal,
		Vertical,
		Cardinal,
		Diagonal,
		EightWay = Cardinal | Diagonal,
		HorizontalAndSweep = Horizontal | 8,
		VerticalAndSweep = Vertical | 8,
		CardinalAndSweep = Cardinal | 8,
		DiagonalAndSweep = Diagonal | 8,
		EightWayAndSweep = EightWay | 8,
	}
}
