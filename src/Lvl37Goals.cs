/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl37Goals : LevelGoals<Lvl37Goals> { }
