/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl11Goals : LevelGoals<Lvl11Goals> { }
