/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl14Goals : LevelGoals<Lvl14Goals> { }
