/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl05Goals : LevelGoals<Lvl05Goals> { }
