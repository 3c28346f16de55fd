/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl07Goals : LevelGoals<Lvl07Goals> { }
