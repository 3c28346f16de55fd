/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl15Goals : LevelGoals<Lvl15Goals> { }
