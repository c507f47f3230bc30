/// <summary>
/// Marks a board effect view (BoardFXView) that plays gem effects on the board.
/// </summary>
public interface GemVFX
{
}
