/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl36Goals : LevelGoals<Lvl36Goals> { }
