/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl18Goals : LevelGoals<Lvl18Goals> { }
