/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl23Goals : LevelGoals<Lvl23Goals> { }
