/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl29Goals : LevelGoals<Lvl29Goals> { }
