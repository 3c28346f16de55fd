/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl21Goals : LevelGoals<Lvl21Goals> { }
