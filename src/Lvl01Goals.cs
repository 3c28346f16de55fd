/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl01Goals : LevelGoals<Lvl01Goals> { }
