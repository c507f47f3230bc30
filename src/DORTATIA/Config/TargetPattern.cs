/*
 * Target patterns in four numbered blocks; each block starts at an explicit base value, and the
 * members after it count up from there.
 */
namespace DORTATIA.Config {
	/// <summary>
    /// Patterns of target locations.
    /// </summary>
    public enum TargetPattern {
		cr = 0,
		/// <summary>
		/// c0 to c6 follow ch as 129 to 135.
		/// </summary>
		ch	= 128,
		c0,
		c1,
		c2,
		c3,
		c4,
		c5,
		c6,
		/// <summary>
		/// r0 to r4 follow rh as 257 to 261.
		/// </summary>
		rh = 256,
		r0,
		r1,
		r2,
		r3,
		r4,
		/// <summary>
		/// bcr00 to bcr64 follow box as 65 to 99, seven lines of five.
		/// </summary>
		box = 64,
		bcr00, bcr01, bcr02, bcr03, bcr04,
		bcr10, bcr11, bcr12, bcr13, bcr14,
		bcr20, bcr21, bcr22, bcr23, bcr24,
		bcr30, bcr31, bcr32, bcr33, bcr34,
		bcr40, bcr41, bcr42, bcr43, bcr44,
		bcr50, bcr51, bcr52, bcr53, bcr54,
		bcr60, bcr61, bcr62, bcr63, bcr64,
		/// <summary>
		/// cr00 restarts at 1, so cr00 to cr64 run 1 to 35, right after cr at 0.
		/// </summary>
		cr00 = 1, cr01, cr02, cr03, cr04,
		cr10, cr11, cr12, cr13, cr14,
		cr20, cr21, cr22, cr23, cr24,
		cr30, cr31, cr32, cr33, cr34,
		cr40, cr41, cr42, cr43, cr44,
		cr50, cr51, cr52, cr53, cr54,
		cr60, cr61, cr62, cr63, cr64,
	}
}
