/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl03Goals : LevelGoals<Lvl03Goals> { }
