/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl02Goals : LevelGoals<Lvl02Goals> { }
