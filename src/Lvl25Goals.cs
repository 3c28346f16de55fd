/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl25Goals : LevelGoals<Lvl25Goals> { }
