/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl12Goals : LevelGoals<Lvl12Goals> { }
