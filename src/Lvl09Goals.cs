/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl09Goals : LevelGoals<Lvl09Goals> { }
