/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl19Goals : LevelGoals<Lvl19Goals> { }
