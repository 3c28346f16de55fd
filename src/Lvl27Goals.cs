/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl27Goals : LevelGoals<Lvl27Goals> { }
