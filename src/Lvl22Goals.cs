/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl22Goals : LevelGoals<Lvl22Goals> { }
