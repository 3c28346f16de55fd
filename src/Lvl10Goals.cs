/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl10Goals : LevelGoals<Lvl10Goals> { }
