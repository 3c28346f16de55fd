/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl26Goals : LevelGoals<Lvl26Goals> { }
