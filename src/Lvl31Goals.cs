/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl31Goals : LevelGoals<Lvl31Goals> { }
