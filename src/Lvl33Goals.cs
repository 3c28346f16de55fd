/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl33Goals : LevelGoals<Lvl33Goals> { }
