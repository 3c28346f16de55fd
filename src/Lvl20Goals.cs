/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl20Goals : LevelGoals<Lvl20Goals> { }
