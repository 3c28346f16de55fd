/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl28Goals : LevelGoals<Lvl28Goals> { }
