/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl32Goals : LevelGoals<Lvl32Goals> { }
