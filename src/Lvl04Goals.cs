/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl04Goals : LevelGoals<Lvl04Goals> { }
