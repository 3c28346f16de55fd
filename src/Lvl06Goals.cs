/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl06Goals : LevelGoals<Lvl06Goals> { }
