/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl13Goals : LevelGoals<Lvl13Goals> { }
