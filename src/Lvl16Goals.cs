/// <summary>
/// Binds LevelGoals to itself, so its totalStarsPerLevel static is its own.
/// </summary>
public class Lvl16Goals : LevelGoals<Lvl16Goals> { }
