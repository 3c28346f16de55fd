/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl34Goals : LevelGoals<Lvl34Goals> { }
