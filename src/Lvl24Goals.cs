/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl24Goals : LevelGoals<Lvl24Goals> { }
