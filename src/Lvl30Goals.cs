/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl30Goals : LevelGoals<Lvl30Goals> { }
