/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl08Goals : LevelGoals<Lvl08Goals> { }
