/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl35Goals : LevelGoals<Lvl35Goals> { }
