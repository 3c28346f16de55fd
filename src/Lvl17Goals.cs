/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl17Goals : LevelGoals<Lvl17Goals> { }
